/*
 * Holds the tokens from a token response under their snake_case JSON keys; Success and Error carry
 * no attribute, so they bind by property name.
 */
using Newtonsoft.Json;
namespace ZENMETO.Models
{
    public class CognitoTokenModel
    {
        [JsonProperty(PropertyName = "id_token")]
        public string IdToken { get; set; }

        [JsonProperty(PropertyName = "access_token")]
        public string AccessToken { get; set; }

        [JsonProperty(PropertyName = "refresh_token")]
        public string RefreshToken { get; set; }

        public bool Success { get; set; }
        public string Error { get; set; }
    }
}
