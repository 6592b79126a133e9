/*
 * Configures the BeInTouch plugin by creating its folder, named below, and then saving a
 * BeInTouchConfig there as an XML file. The base configurator does both steps and gets its path,
 * terminal data, cache and logger through the constructor.
 */
using App.Configurators.PluginConfigurators.BeInTouch.Models;
using App.Interfaces;
using LazyCache;
using Serilog;

namespace App.Configurators.PluginConfigurators.BeInTouch
{
    public class BeInTouchConfigurator : PluginConfigurator
    {
        public BeInTouchConfigurator(IFrontPathService frontPathService,
            IFrontInfoService frontInfoService,
            IAppCache appCache,
            ILogger logger) : base(frontPathService, frontInfoService, appCache, logger)
        {
        }
        
        protected override string PluginFolderName => "Resto.Front.Api.BeInTouchPlugin";
        
        public override void Configurate()
        {
            // The folder is created before the save so the file has somewhere to go. Tests show
            // this folder exists even for an unknown terminal group, when no file is written.
            CreateConfigDirectory();
            SaveAsXml<BeInTouchConfig>(BeInTouchConfig.FileName);
        }
    }
}
