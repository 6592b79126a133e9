using System;
using System.IO;
using App.Extensions;
using App.Models;
using LazyCache;
using LazyCache.Providers;
using Microsoft.Extensions.Caching.Memory;
using Stubs;
using Xunit;

// Every run writes the same day's log file, which one logger at a time holds open.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace App.Tests
{
    public static class Terminal
    {
        /// <summary>
        /// The group whose values the plugin config tests expect; other ids write no plugin file.
        /// </summary>
        public const string ExampleGroup = "example_terminals_group";

        // Makes a PluginConfigs folder holding Braleria.System/front_info.xml (none where frontInfo is null)
        // and runs the program on it through the WindowsHost stand-in.
        public static string Run(FrontInfo frontInfo)
        {
            // A fresh folder per run keeps runs from seeing each other's files; the folders are
            // not deleted afterwards.
            var folder = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"));
            // Created even without front_info.xml, so the PluginConfigs folder exists and the
            // configurators run.
            Directory.CreateDirectory(Path.Combine(folder, "Braleria.System"));
            if (frontInfo != null)
            {
                File.WriteAllText(Path.Combine(folder, "Braleria.System", "front_info.xml"), frontInfo.ToXml());
            }

            // LazyCache shares one default cache in a process: each run starts with an empty one, as a new process does.
            CachingService.DefaultCacheProvider = new Lazy<ICacheProvider>(() =>
                new MemoryCacheProvider(new MemoryCache(new MemoryCacheOptions())));
            // The cache reset above must come first, or GetFrontInfo would return the previous
            // run's cached FrontInfo.
            WindowsHost.Run(folder);
            return folder;
        }

        public static string Run(string terminalsGroupId)
        {
            return Run(new FrontInfo { TerminalsGroupId = terminalsGroupId });
        }

        /// <summary>
        /// Throws when the file was not written, which fails the calling test.
        /// </summary>
        public static T Read<T>(string folder, string pluginFolderName, string fileName)
        {
            return File.ReadAllText(Path.Combine(folder, pluginFolderName, fileName)).FromXml<T>();
        }
    }
}
