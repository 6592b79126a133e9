/*
 * Holds the BeInTouch server address and API key under the JsonProperty keys; FileName names the
 * saved XML.
 */
using Newtonsoft.Json;

namespace App.Configurators.PluginConfigurators.BeInTouch.Models
{
    public class BeInTouchConfig
    {
        public const string FileName = "beintouch_config.xml";
        
        [JsonProperty("beintouch_server")]
        public string Server { get; set; }
        
        [JsonProperty("beintouch_api_key")]
        public string ApiKey { get; set; }
    }
}
