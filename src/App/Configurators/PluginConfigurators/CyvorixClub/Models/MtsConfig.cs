/*
 * Server address and API key under the mts_ JSON keys; tests read it from mts_config.xml.
 */
using Newtonsoft.Json;

namespace App.Configurators.PluginConfigurators.CyvorixClub.Models
{
    public class MtsConfig
    {
        [JsonProperty("mts_server")]
        public string Server { get; set; }
        
        [JsonProperty("mts_api_key")]
        public string ApiKey { get; set; }
    }
}
