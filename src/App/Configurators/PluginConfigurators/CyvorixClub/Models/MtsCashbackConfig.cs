/*
 * Server address and API key under the mts_cashback_ JSON keys; tests read it from
 * mts_cashback_config.xml.
 */
using Newtonsoft.Json;

namespace App.Configurators.PluginConfigurators.CyvorixClub.Models
{
    public class MtsCashbackConfig
    {
        [JsonProperty("mts_cashback_server")]
        public string Server { get; set; }
        
        [JsonProperty("mts_cashback_api_key")]
        public string ApiKey { get; set; }
    }
}
