/*
 * Checks that creating a directory from an empty path throws ArgumentException.
 */
using System;
using App.Helpers;
using Xunit;

namespace App.Tests
{
    public class DirectoryHelperTests
    {
        [Fact]
        public void CreateDirectoryRecursivelyRefusesAnEmptyPath()
        {
            Assert.Throws<ArgumentException>(() => DirectoryHelper.CreateDirectoryRecursively(""));
        }
    }
}
