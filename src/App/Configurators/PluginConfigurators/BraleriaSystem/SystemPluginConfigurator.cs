/*
 * Writes a fixed organization key into the XML file in the System plugin folder. No JSON lookup is
 * made, so the output does not depend on the terminal group.
 */
using App.Configurators.PluginConfigurators.BraleriaSystem.Models;
using App.Interfaces;
using LazyCache;
using Serilog;

namespace App.Configurators.PluginConfigurators.BraleriaSystem
{
    public class SystemPluginConfigurator : PluginConfigurator
    {
        public SystemPluginConfigurator(IFrontPathService frontPathService,
            IFrontInfoService frontInfoService,
            IAppCache appCache,
            ILogger logger) : base(frontPathService, frontInfoService, appCache, logger)
        {
        }
        
        protected override string PluginFolderName => "Braleria.System";
        
        public override void Configurate()
        {
            CreateConfigDirectory();
            // This overload writes only when the plugin folder exists, so a missing settings root
            // leaves nothing written.
            SaveAsXml(
                fileName:SystemPluginConfig.FileName,
                config: new SystemPluginConfig(){OrganizationKey = "example_organization"});
        }
    }
}
