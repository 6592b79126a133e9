/*
 * Model read from the JSON block and written back as XML. The JsonProperty names apply only when
 * reading; XmlSerializer ignores them, so the XML elements carry the C# property names. Every
 * value, including the lifetime in seconds, stays text.
 */
using Newtonsoft.Json;

namespace App.Configurators.PluginConfigurators.Fps.Models
{
    public class NewPayConfig
    {
        public const string FileName = "newpay_config.xml";
        
        [JsonProperty("newpay_server")]
        public string Server { get; set; }
        
        [JsonProperty("newpay_api_key")]
        public string ApiKey { get; set; }
        
        [JsonProperty("newpay_user_token")]
        public string UserToken { get; set; }
        
        [JsonProperty("newpay_lifetime_in_second")]
        public string PayLifetimeInSecond { get; set; }
        
        [JsonProperty("newpay_manual_payment")]
        public string ManualPayment { get; set; }
        
        [JsonProperty("newpay_use_voice_template")]
        public string UseVoiceTemplate { get; set; }
    }
}
