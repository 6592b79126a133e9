/*
 * Writes five XML files for one plugin folder, each deserialized from the same JSON block selected
 * by this folder name and the terminal group.
 */
using LazyCache;
using App.Configurators.PluginConfigurators.CyvorixClub.Models;
using App.Interfaces;
using Serilog;

namespace App.Configurators.PluginConfigurators.CyvorixClub
{
    public class CyvorixClubPluginConfigurator: PluginConfigurator
    {
        protected override string PluginFolderName => "Resto.Front.Api.SailPlayPlugin";

        public CyvorixClubPluginConfigurator(IFrontPathService frontPathService,
            IFrontInfoService frontInfoService,
            IAppCache appCache,
            ILogger logger) : base(frontPathService, frontInfoService, appCache, logger)
        {
        }

        public override void Configurate()
        {
            CreateConfigDirectory();
            // Each call gets the same JSON string, so every model picks its own fields from one
            // object. A model with no matching keys still gets a file built from its defaults, as
            // long as a block was found.
            SaveAsXml<DeliveryConfig>("norvimex_config.xml");
            SaveAsXml<MtsCashbackConfig>("mts_cashback_config.xml");
            SaveAsXml<MtsConfig>("mts_config.xml");
            SaveAsXml<PluginConfig>("plugin_config.xml");
            SaveAsXml<SailPlayConfig>("sail_play_config.xml");
        }
    }
}
