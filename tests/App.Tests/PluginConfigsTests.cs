/*
 * Runs the whole program on a fresh temporary PluginConfigs folder through Terminal, then reads
 * each plugin's XML back to check every field. The example group fills every plugin. An unknown,
 * empty or missing group must leave only config.xml besides front_info.xml, and a missing
 * PluginConfigs folder must stay missing. Each Terminal.Run makes its own folder and a new cache,
 * so the tests share no results.
 */
using System;
using System.IO;
using System.Linq;
using App.Configurators.PluginConfigurators.BeInTouch.Models;
using App.Configurators.PluginConfigurators.BraleriaSailPlay.Models;
using App.Configurators.PluginConfigurators.CyvorixClub.Models;
using App.Configurators.PluginConfigurators.Fps.Models;
using App.Models;
using Stubs;
using Xunit;

namespace App.Tests
{
    public class PluginConfigsTests
    {
        [Fact]
        public void BraleriaSailPlayGetsBothAccountsAndTheFlags()
        {
            // Braleria.SailPlay keeps two SailPlay accounts and the same four string flags as
            // PluginConfig, all in one file.
            var config = Terminal.Read<SailPlayPluginConfig>(Terminal.Run(Terminal.ExampleGroup),
                "Braleria.SailPlay", SailPlayPluginConfig.FileName);

            Assert.Equal(new[] { "https://first-account.sailplay.example", "first_department_key", "101", "1111" },
                new[] { config.FirstSailPlayAccount.Server, config.FirstSailPlayAccount.StoreDepartmentKey,
                    config.FirstSailPlayAccount.StoreDepartmentId, config.FirstSailPlayAccount.PinCode });
            Assert.Equal(new[] { "https://second-account.sailplay.example", "second_department_key", "202", "2222" },
                new[] { config.SecondSailPlayAccount.Server, config.SecondSailPlayAccount.StoreDepartmentKey,
                    config.SecondSailPlayAccount.StoreDepartmentId, config.SecondSailPlayAccount.PinCode });
            Assert.Equal(new[] { "true", "false", "yes", "no" },
                new[] { config.AutoShowLoyalty, config.DarkMode, config.IsBonusesUse, config.PrintAdditionalInformation });
        }

        [Fact]
        public void CyvorixClubGetsItsFiveFiles()
        {
            var folder = Terminal.Run(Terminal.ExampleGroup);
            // The CyvorixClub configurator writes to this folder name rather than one named after
            // itself, and all five of its files go there.
            const string plugin = "Resto.Front.Api.SailPlayPlugin";

            var delivery = Terminal.Read<DeliveryConfig>(folder, plugin, "norvimex_config.xml");
            Assert.Equal(new[] { "https://norvimex.example", "norvimex_key" }, new[] { delivery.Server, delivery.ApiKey });
            var mtsCashback = Terminal.Read<MtsCashbackConfig>(folder, plugin, "mts_cashback_config.xml");
            Assert.Equal(new[] { "https://mts-cashback.example", "mts_cashback_key" }, new[] { mtsCashback.Server, mtsCashback.ApiKey });
            var mts = Terminal.Read<MtsConfig>(folder, plugin, "mts_config.xml");
            Assert.Equal(new[] { "https://mts.example", "mts_key" }, new[] { mts.Server, mts.ApiKey });
            var pluginConfig = Terminal.Read<PluginConfig>(folder, plugin, "plugin_config.xml");
            Assert.Equal(new[] { "true", "false", "yes", "no" }, new[] { pluginConfig.AutoShowLoyalty, pluginConfig.DarkMode,
                pluginConfig.IsBonusesUse, pluginConfig.PrintAdditionalInformation });
            var sailPlay = Terminal.Read<SailPlayConfig>(folder, plugin, "sail_play_config.xml");
            Assert.Equal(new[] { "https://sailplay.example", "department_key", "303", "3333" },
                new[] { sailPlay.Server, sailPlay.StoreDepartmentKey, sailPlay.StoreDepartmentId, sailPlay.PinCode });
        }

        [Fact]
        public void FpsGetsNewPayConfig()
        {
            var config = Terminal.Read<NewPayConfig>(Terminal.Run(Terminal.ExampleGroup),
                "Resto.Front.Api.FpsPlugin", NewPayConfig.FileName);

            // All NewPay values are strings, so the lifetime is compared as "300" and the flags as
            // "true" and "false".
            Assert.Equal(new[] { "https://newpay.example", "newpay_key", "newpay_token", "300", "true", "false" },
                new[] { config.Server, config.ApiKey, config.UserToken, config.PayLifetimeInSecond,
                    config.ManualPayment, config.UseVoiceTemplate });
        }

        [Fact]
        public void BeInTouchGetsItsConfig()
        {
            var config = Terminal.Read<BeInTouchConfig>(Terminal.Run(Terminal.ExampleGroup),
                "Resto.Front.Api.BeInTouchPlugin", BeInTouchConfig.FileName);

            Assert.Equal(new[] { "https://beintouch.example", "beintouch_key" }, new[] { config.Server, config.ApiKey });
        }

        [Theory]
        [InlineData("unknown_group")]
        [InlineData("")]
        [InlineData(null)]
        public void NoKnownGroupWritesNoPluginFile(string terminalsGroupId)
        {
            // null means no front_info.xml is written at all. The empty string, by contrast,
            // writes a file with an empty group id.
            var frontInfo = terminalsGroupId == null ? null : new FrontInfo { TerminalsGroupId = terminalsGroupId };

            var folder = Terminal.Run(frontInfo);

            // The search is recursive, so a stray file in any plugin folder fails the test.
            // front_info.xml is left out because Terminal wrote it, and exactly one config.xml
            // must remain.
            Assert.Equal(new[] { "config.xml" }, Directory.GetFiles(folder, "*", SearchOption.AllDirectories)
                .Select(Path.GetFileName).Where(name => name != "front_info.xml"));
        }

        [Fact]
        public void NoPluginConfigsFolderCreatesNoPluginFolder()
        {
            // A fresh GUID name under the temp folder does not exist, so the folder stub's
            // SearchPluginConfigsFolder returns null.
            var folder = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"));

            WindowsHost.Run(folder);

            // Passing means that nothing created the PluginConfigs folder, or any plugin folder
            // under it, once the path search gave null.
            Assert.False(Directory.Exists(folder));
        }
    }
}
