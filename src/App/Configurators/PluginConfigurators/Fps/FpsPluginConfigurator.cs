/*
 * Writes the NewPay settings into the Resto.Front.Api.FpsPlugin folder. It ensures the folder
 * exists, deserializes the JSON block for this folder and terminal group into NewPayConfig, and
 * saves it under that model's file name.
 */
using App.Configurators.PluginConfigurators.Fps.Models;
using App.Interfaces;
using LazyCache;
using Serilog;

namespace App.Configurators.PluginConfigurators.Fps
{
    public class FpsPluginConfigurator : PluginConfigurator
    {
        public FpsPluginConfigurator(IFrontPathService frontPathService,
            IFrontInfoService frontInfoService,
            IAppCache appCache,
            ILogger logger) : base(frontPathService, frontInfoService, appCache, logger)
        {
        }
        
        protected override string PluginFolderName => "Resto.Front.Api.FpsPlugin";
        
        public override void Configurate()
        {
            CreateConfigDirectory();
            SaveAsXml<NewPayConfig>(NewPayConfig.FileName);
        }
    }
}
