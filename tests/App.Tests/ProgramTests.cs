/*
 * Runs the program end to end for an unknown group and checks what does not depend on the group.
 * The System config still gets its organization key, the other four plugin folders exist, and a
 * warning naming the group is logged.
 */
using System;
using System.IO;
using App.Configurators.PluginConfigurators.BraleriaSystem.Models;
using App.Services.Updater;
using Xunit;

namespace App.Tests
{
    public class ProgramTests
    {
        [Fact]
        public void RunWritesSystemConfigAndCreatesEachPluginFolder()
        {
            var folder = Terminal.Run("unknown_group");

            Assert.Equal("example_organization",
                Terminal.Read<SystemPluginConfig>(folder, "Braleria.System", SystemPluginConfig.FileName).OrganizationKey);
            foreach (var pluginFolderName in new[] { "Braleria.SailPlay", "Resto.Front.Api.SailPlayPlugin",
                         "Resto.Front.Api.FpsPlugin", "Resto.Front.Api.BeInTouchPlugin" })
            {
                Assert.True(Directory.Exists(Path.Combine(folder, pluginFolderName)), pluginFolderName);
            }
        }

        [Fact]
        public void RunLogsThatTheGroupIsMissingFromTheCentralConfig()
        {
            // A unique group name makes the match in the day's shared log file come only from this
            // run.
            var group = "group_" + Guid.NewGuid().ToString("N");

            Terminal.Run(group);

            Assert.Contains($"[WRN] The configuration was not obtained from the general configuration for the terminal {group}.",
                File.ReadAllText(new UpdaterPathService().CurrentLogFilePath));
        }
    }
}
