/*
 * Message from the web page naming a method and its payload; the required keyword forces both to
 * be set when an instance is created.
 */
using Newtonsoft.Json;
namespace ZENMETO.Models
{
    public class WebViewDataModel
    {
        [JsonProperty(PropertyName = "method")]
        public required string Method { get; set; }

        [JsonProperty(PropertyName = "data")]
        public required object Data { get; set; }

    }
}
