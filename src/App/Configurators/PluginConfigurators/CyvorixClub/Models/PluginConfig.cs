/*
 * Holds four plugin flags as strings, not bools, so any text passes through as it is: the tests
 * expect "true", "false", "yes" and "no" back.
 */
using Newtonsoft.Json;

namespace App.Configurators.PluginConfigurators.CyvorixClub.Models
{
    public class PluginConfig
    {
        [JsonProperty("auto_show_loyalty")]
        public string AutoShowLoyalty { get; set; }
        
        [JsonProperty("dark_mode")]
        public string DarkMode { get; set; }
        
        [JsonProperty("is_bonuses_use")]
        public string IsBonusesUse { get; set; }
        
        [JsonProperty("print_additional_information")]
        public string PrintAdditionalInformation { get; set; }
    }
}
