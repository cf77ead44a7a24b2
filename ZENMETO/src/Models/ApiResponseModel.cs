/*
 * Shape of an API reply; Data is dynamic, so its JSON content can be read without a fixed type.
 */
using Newtonsoft.Json;
namespace ZENMETO.Models
{
    public class ApiResponseModel
    {
        public string Status { get; set; }
        public int StatusCode { get; set; }

        [JsonProperty(PropertyName = "message")]
        public string Message { get; set; }

        [JsonProperty(PropertyName = "data")]
        public dynamic Data { get; set; }

    }
}
