/*
 * Holds one SailPlay account's server, department key, department id and PIN code, all under sp_
 * JSON keys. The id and PIN are strings, as "303" and "3333" in the tests.
 */
using Newtonsoft.Json;

namespace App.Configurators.PluginConfigurators.CyvorixClub.Models
{
    public class SailPlayConfig
    {
        [JsonProperty("sp_server")]
        public string Server { get; set; }
        
        [JsonProperty("sp_department_key")]
        public string StoreDepartmentKey { get; set; }
        
        [JsonProperty("sp_department_id")]
        public string StoreDepartmentId { get; set; }
        
        [JsonProperty("sp_pin_code")]
        public string PinCode { get; set; }
    }
}
