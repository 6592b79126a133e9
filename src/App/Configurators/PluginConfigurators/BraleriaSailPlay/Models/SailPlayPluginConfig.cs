/*
 * Output model written to the SailPlay plugin folder by XmlSerializer, so its class and property
 * names become the XML element names, and renaming one changes the file the plugin reads.
 */
namespace App.Configurators.PluginConfigurators.BraleriaSailPlay.Models
{
    public class SailPlayPluginConfig
    {
        /// <summary>
        /// File name relative to the plugin folder.
        /// </summary>
        public const string FileName = @"sailplay_plugin_config.xml";
        
        public SailPlayAccount FirstSailPlayAccount { get; set; }

        public SailPlayAccount SecondSailPlayAccount { get; set; }

        public string DarkMode { get; set; }

        public string IsBonusesUse { get; set; }

        public string AutoShowLoyalty { get; set; }
        
        public string PrintAdditionalInformation { get; set; }
    }

    public class SailPlayAccount
    {
        public string Server { get; set; }

        public string StoreDepartmentKey { get; set; }

        public string StoreDepartmentId { get; set; }

        public string PinCode { get; set; }
    }
}
