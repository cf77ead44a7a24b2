namespace Bradadex.Member.Mobile.Abstractions.MemberPortalModels
{
    using System = global::System;

    [System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "13.18.2.0 (NJsonSchema v10.8.0.0 (Newtonsoft.Json v11.0.0.0))")]
    public class MemberPlan
    {
        [Newtonsoft.Json.JsonPropertyAttribute("planName", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string PlanName { get; set; }

        [Newtonsoft.Json.JsonPropertyAttribute("eligibilityStatus", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string EligibilityStatus { get; set; }

        [Newtonsoft.Json.JsonPropertyAttribute("eligibilityEffectiveDate", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public System.DateTimeOffset? EligibilityEffectiveDate { get; set; }

        [Newtonsoft.Json.JsonPropertyAttribute("bcat", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string Bcat { get; set; }

        [Newtonsoft.Json.JsonPropertyAttribute("productCat", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string ProductCat { get; set; }

        [Newtonsoft.Json.JsonPropertyAttribute("productCatDesc", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string ProductCatDesc { get; set; }

        [Newtonsoft.Json.JsonPropertyAttribute("productId", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string ProductId { get; set; }

        [Newtonsoft.Json.JsonPropertyAttribute("planStartDate", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public System.DateTimeOffset? PlanStartDate { get; set; }

        [Newtonsoft.Json.JsonPropertyAttribute("planEndDate", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public System.DateTimeOffset? PlanEndDate { get; set; }

        [Newtonsoft.Json.JsonPropertyAttribute("isPcpRequired", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public bool IsPcpRequired { get; set; }

        [Newtonsoft.Json.JsonPropertyAttribute("costShareInfos", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public System.Collections.Generic.ICollection<CostShareInfo> CostShareInfos { get; set; }
    }
}
