using Newtonsoft.Json;

namespace Bradadex.Member.Mobile.Abstractions.MemberPortalModels
{
    [System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "13.18.2.0 (NJsonSchema v10.8.0.0 (Newtonsoft.Json v11.0.0.0))")]
    public class WellbeingReimbursementResponse
    {
        [JsonProperty("pdfLink", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string PdfLink { get; set; }

        [JsonProperty("reimbursementValue", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string ReimbursementValue { get; set; }

        [JsonProperty("eligibilityDate", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public int? EligibilityDate { get; set; }

    }
}
