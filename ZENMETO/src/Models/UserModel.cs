/*
 * User session details: patient_id and jwt_token map into PatientId and SytanixJwtToken, while the
 * contact, timeout and layout fields bind by their own property names.
 */
using Newtonsoft.Json;
namespace ZENMETO.Models
{
    public class UserModel
    {
        [JsonProperty(PropertyName = "patient_id")]
        public string PatientId { get; set; }

        [JsonProperty(PropertyName = "jwt_token")]
        public string SytanixJwtToken { get; set; }
        public bool Success { get; set; }
        public string Error { get; set; }
        public string Mobile { get; set; }
        public string Email { get; set; }
        public string MPIid { get; set; }
        public int inactivityTime { get; set; }
        public int StatusBarHeight { get; set; }
        
    }
}
