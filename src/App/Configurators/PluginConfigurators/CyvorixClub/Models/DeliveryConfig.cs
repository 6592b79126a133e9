/*
 * Server address and API key under the norvimex_ JSON keys; tests read it from
 * norvimex_config.xml.
 */
using Newtonsoft.Json;

namespace App.Configurators.PluginConfigurators.CyvorixClub.Models
{
    public class DeliveryConfig
    {
        [JsonProperty("norvimex_server")]
        public string Server { get; set; }
        
        [JsonProperty("norvimex_api_key")]
        public string ApiKey { get; set; }
    }
}
