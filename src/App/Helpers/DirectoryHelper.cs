/*
 * File system helpers for clearing attributes and creating directory chains.
 */
using System;
using System.IO;
using System.Linq;

namespace App.Helpers
{
    public static class DirectoryHelper
    {
        /// <summary>
        /// Depth first: each directory and its immediate files are reset before its subdirectories
        /// are visited.
        /// </summary>
        public static void ClearReadOnlyDeep(DirectoryInfo parentDirectory)
        {
            ClearReadOnly(parentDirectory);
            parentDirectory.GetDirectories().ToList().ForEach(i => { ClearReadOnlyDeep(i); });
        }
        
        private static void ClearReadOnly(DirectoryInfo parentDirectory)
        {
            // Normal replaces every attribute, so hidden or archive flags are cleared along with
            // read-only.
            parentDirectory.Attributes = FileAttributes.Normal;
            parentDirectory.GetFiles().ToList().ForEach(i => { i.Attributes = FileAttributes.Normal; });
        }

        public static void CreateDirectoryRecursively(string path)
        {
            if (string.IsNullOrEmpty(path))
            {
                throw new ArgumentException("Path cannot be null or empty.", nameof(path));
            }

            if (Directory.Exists(path))
            {
                return;
            }
            
            // Walks up until a parent exists or the root is reached, where GetDirectoryName
            // returns null. For C:\a\b with only C:\ present, C:\a is created first and then
            // C:\a\b.
            var parentDirectory = Path.GetDirectoryName(path);
            if (!string.IsNullOrEmpty(parentDirectory))
            {
                CreateDirectoryRecursively(parentDirectory);
            }
            
            Directory.CreateDirectory(path);
        }
    }
}
