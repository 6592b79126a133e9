/*
 * Output model for the System plugin's XML file, holding only an organization key.
 */
namespace App.Configurators.PluginConfigurators.BraleriaSystem.Models
{
    public class SystemPluginConfig
    {
        public const string FileName = @"config.xml";
        
        public string OrganizationKey { get; set; }
    }
}
