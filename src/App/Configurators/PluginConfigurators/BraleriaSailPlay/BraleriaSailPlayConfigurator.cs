/*
 * Builds the SailPlay plugin's XML settings file from the shared embedded JSON configuration.
 * Configurate first makes sure the plugin folder exists. It then asks the base class for the JSON
 * block that matches this plugin folder and the current terminal group, and deserializes it into
 * the flat raw model. Finally it reshapes that into the nested output model and writes it as XML.
 */
using App.Configurators.PluginConfigurators.BraleriaSailPlay.Models;
using App.Interfaces;
using LazyCache;
using Serilog;

namespace App.Configurators.PluginConfigurators.BraleriaSailPlay
{
    public class BraleriaSailPlayConfigurator : PluginConfigurator
    {
        private readonly ILogger _logger;
        public BraleriaSailPlayConfigurator(IFrontPathService frontPathService,
            IFrontInfoService frontInfoService,
            IAppCache appCache,
            ILogger logger) : base(frontPathService, frontInfoService, appCache, logger)
        {
            _logger = logger;
        }
        
        protected override string PluginFolderName => "Braleria.SailPlay";
        
        public override void Configurate()
        {
            try
            {
                CreateConfigDirectory();
                // The raw model's eight account fields split into two SailPlayAccount objects of
                // four fields each, and the four flags are copied as strings without parsing. When
                // no JSON block exists for the terminal group, the mapping lambda never runs and
                // no file is written.
                SaveAsXml<RawSailPlayPluginConfig, SailPlayPluginConfig>(
                    fileName: SailPlayPluginConfig.FileName,
                    func: config => new SailPlayPluginConfig
                    {
                        FirstSailPlayAccount = new SailPlayAccount
                        {
                            Server = config.FirstAccountServer,
                            StoreDepartmentKey = config.FirstAccountStoreDepartmentKey,
                            StoreDepartmentId = config.FirstAccountStoreDepartmentId,
                            PinCode = config.FirstAccountPinCode
                        },
                        SecondSailPlayAccount = new SailPlayAccount
                        {
                            Server = config.SecondAccountServer,
                            StoreDepartmentKey = config.SecondAccountStoreDepartmentKey,
                            StoreDepartmentId = config.SecondAccountStoreDepartmentId,
                            PinCode = config.SecondAccountPinCode
                        },
                        AutoShowLoyalty = config.AutoShowLoyalty,
                        DarkMode = config.DarkMode,
                        IsBonusesUse = config.IsBonusesUse,
                        PrintAdditionalInformation = config.PrintAdditionalInformation
                    }
                );
            }
            catch (System.NullReferenceException e)
            {
                // Only a NullReferenceException is caught, and it is logged at Information level,
                // which the Sentry sink keeps as a breadcrumb rather than sending as an event; any
                // other exception reaches the caller.
                _logger.Information(e, e.Message);
            }
        }
    }
}
