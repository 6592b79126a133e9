/*
 * Flat shape of this plugin's JSON block, deserialized by the base class's GetPluginConfig. Each
 * JsonProperty attribute binds one snake_case key to a property: keys starting with fa_ fill the
 * FirstAccount properties and keys starting with sa_ fill the SecondAccount ones.
 */
using Newtonsoft.Json;

namespace App.Configurators.PluginConfigurators.BraleriaSailPlay.Models
{
    public class RawSailPlayPluginConfig
    {
        [JsonProperty("fa_sp_server")] public string FirstAccountServer { get; set; }

        [JsonProperty("fa_sp_department_key")] public string FirstAccountStoreDepartmentKey { get; set; }

        [JsonProperty("fa_sp_department_id")] public string FirstAccountStoreDepartmentId { get; set; }

        [JsonProperty("fa_sp_pin_code")] public string FirstAccountPinCode { get; set; }

        [JsonProperty("sa_sp_server")] public string SecondAccountServer { get; set; }

        [JsonProperty("sa_sp_department_key")] public string SecondAccountStoreDepartmentKey { get; set; }

        [JsonProperty("sa_sp_department_id")] public string SecondAccountStoreDepartmentId { get; set; }

        [JsonProperty("sa_sp_pin_code")] public string SecondAccountPinCode { get; set; }

        /// <summary>
        /// The flags are declared as strings, so Newtonsoft turns a JSON scalar into its text form
        /// here, and that text is passed on to the XML unchanged.
        /// </summary>
        [JsonProperty("auto_show_loyalty")] public string AutoShowLoyalty { get; set; }

        [JsonProperty("dark_mode")] public string DarkMode { get; set; }

        [JsonProperty("is_bonuses_use")] public string IsBonusesUse { get; set; }
        
        [JsonProperty("print_additional_information")] 
        public string PrintAdditionalInformation { get; set; }
    }
}
