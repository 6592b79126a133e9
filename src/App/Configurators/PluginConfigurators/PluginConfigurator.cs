/*
 * Base for plugin configurators that locate a plugin's settings folder, pick its configuration for
 * the current terminal group and write it as XML. The folder is IFrontPathService's settings root
 * plus PluginFolderName, and the terminal group id comes from IFrontInfoService. The JSON comes
 * from an embedded resource and is cached in IAppCache per folder and group. The subclasses shown
 * call CreateConfigDirectory before their SaveAsXml calls so that the target folder exists.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using App.Extensions;
using App.Interfaces;
using LazyCache;
using Newtonsoft.Json;
using Serilog;

namespace App.Configurators.PluginConfigurators
{
    public abstract class PluginConfigurator
    {
        private readonly IFrontPathService _frontPathService;
        private readonly IFrontInfoService _frontInfoService;
        private readonly IAppCache _appCache;
        private readonly ILogger _logger;
        /// <summary>
        /// Manifest resource name of the embedded JSON file. Its outer keys are plugin folder names
        /// and its inner keys are terminal group ids.
        /// </summary>
        private static string PluginsConfigsResPath => "App.Resources.PluginsConfigs.json";
        protected abstract string PluginFolderName { get; }

        public abstract void Configurate();

        protected PluginConfigurator(IFrontPathService frontPathService,
            IFrontInfoService frontInfoService,
            IAppCache appCache,
            ILogger logger)
        {
            _frontPathService = frontPathService;
            _frontInfoService = frontInfoService;
            _appCache = appCache;
            _logger = logger;
        }

        /// <summary>
        /// Recomputed on every access, which searches the file system again; it is null when no
        /// settings root exists.
        /// </summary>
        protected virtual string PluginFolderPath => _frontPathService.SearchPluginConfigsFolder() is string pluginConfigsFolder
            ? Path.Combine(pluginConfigsFolder, PluginFolderName)
            : null;

        /// <summary>
        /// Directory.Exists returns false for a null path, so a missing settings root also yields
        /// false.
        /// </summary>
        public virtual bool CanConfigurate()
        {
            return Directory.Exists(PluginFolderPath);
        }

        protected string GetPluginConfigJson()
        {
            var terminalsGroupId = _frontInfoService.GetFrontInfo()?.TerminalsGroupId;
            // Without a terminal group id nothing can be looked up, and the cache is not touched.
            if (string.IsNullOrEmpty(terminalsGroupId))
            {
                return null;
            }

            // The key joins the folder name and group id: "Braleria.SailPlay" and "g1" give
            // "GetPluginConfig Braleria.SailPlay g1", so each plugin and group pair has its own
            // entry.
            return _appCache.GetOrAdd($"GetPluginConfig {PluginFolderName} {terminalsGroupId}", (entry) =>
            {
                try
                {
                    Dictionary<string, Dictionary<string, object>> jsonPluginsConfigs;

                    using (var stream = Assembly.GetExecutingAssembly().GetManifestResourceStream(PluginsConfigsResPath))
                    using (var reader = new StreamReader(stream))
                    {
                        jsonPluginsConfigs = JsonConvert.DeserializeObject<Dictionary<string, Dictionary<string, object>>>(
                            reader.ReadToEnd());
                    }

                    // Both levels must match. The inner value is re-serialized to a JSON string,
                    // which GetPluginConfig later deserializes into the requested model.
                    if (jsonPluginsConfigs.TryGetValue(PluginFolderName, out var jsonPluginConfigs) &&
                        jsonPluginConfigs.TryGetValue(terminalsGroupId, out var pluginConfig))
                    {
                        entry.AbsoluteExpiration = DateTimeOffset.Now.AddDays(1);
                        _logger.Warning("The configuration was obtained from the general configuration for the {TerminalsGroupId} terminal and saved to the cache.", terminalsGroupId);
                        return JsonConvert.SerializeObject(pluginConfig);
                    }
                    else
                    {
                        entry.AbsoluteExpiration = DateTimeOffset.Now.AddDays(1);
                        _logger.Warning("The configuration was not obtained from the general configuration for the terminal {TerminalsGroupId}.", terminalsGroupId);
                        return null;
                    }
                }
                catch (Exception e)
                {
                    _logger.Error(e,e.Message);
                    // A missing resource or malformed JSON lands here, and this failure result
                    // gets a one-hour expiry instead of the one day used for a hit or a miss.
                    entry.AbsoluteExpiration = DateTimeOffset.Now.AddHours(1);
                    return null;
                }
            });
        }
        
        /// <summary>
        /// Returns null when no JSON was found. Otherwise Newtonsoft fills the model and leaves
        /// properties without a matching key at their defaults.
        /// </summary>
        protected TConfigModel GetPluginConfig<TConfigModel>() where TConfigModel : class
        {
            var pluginConfigJson = GetPluginConfigJson();
            if (!string.IsNullOrEmpty(pluginConfigJson))
            {
                return JsonConvert.DeserializeObject<TConfigModel>(pluginConfigJson);
            }

            return null;
        }

        /// <summary>
        /// Writes nothing when no JSON block exists or the mapping returns null. Otherwise
        /// File.WriteAllText replaces any existing file of that name.
        /// </summary>
        protected void SaveAsXml<TConfigModel, TOutModel>(string fileName, Func<TConfigModel, TOutModel> func) where TConfigModel : class where TOutModel : class
        {
            var pluginConfig = GetPluginConfig<TConfigModel>();
            if (pluginConfig != null)
            {
                var outModel = func(pluginConfig);
                if (outModel != null)
                {
                    var xmlConfig = outModel.ToXml();
                    File.WriteAllText(Path.Combine(PluginFolderPath, fileName), xmlConfig);
                }
            }
        }
        
        /// <summary>
        /// Writes only when the model is non-null and the plugin folder exists.
        /// </summary>
        protected void SaveAsXml<TConfigModel>(string fileName, TConfigModel config) where TConfigModel : class
        {
            if (config != null && CanConfigurate())
            {
                var xmlConfig = config.ToXml();
                File.WriteAllText(Path.Combine(PluginFolderPath, fileName), xmlConfig);
            }
        }
        
        /// <summary>
        /// Combines the JSON lookup with the folder check of the overload above.
        /// </summary>
        protected void SaveAsXml<TConfigModel>(string fileName) where TConfigModel : class
        {
            var pluginConfig = GetPluginConfig<TConfigModel>();
            SaveAsXml(fileName, pluginConfig);
        }
        
        /// <summary>
        /// Creates only the plugin's own folder, and only under an existing settings root; the root
        /// itself is never created.
        /// </summary>
        protected void CreateConfigDirectory()
        {
            if (!CanConfigurate() && Directory.Exists(_frontPathService.SearchPluginConfigsFolder()))
            {
                Directory.CreateDirectory(PluginFolderPath);
            }
        }
    }
}
