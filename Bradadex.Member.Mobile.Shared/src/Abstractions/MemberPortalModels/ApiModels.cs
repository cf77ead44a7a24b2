using System.CodeDom.Compiler;
using System.Collections.Generic;
using Newtonsoft.Json;

namespace Bradadex.Member.Mobile.Abstractions.MemberPortalModels
{
    [GeneratedCode("NJsonSchema", "10.0.22.0 (Newtonsoft.Json v11.0.0.0)")]
    public class Invoice
    {
        [JsonProperty("invoiceNumber", NullValueHandling = NullValueHandling.Ignore)]
        public string InvoiceNumber { get; set; }

        [JsonProperty("invoiceDate", NullValueHandling = NullValueHandling.Ignore)]
        public System.DateTimeOffset? InvoiceDate { get; set; }

        [JsonProperty("invoiceAmount", NullValueHandling = NullValueHandling.Ignore)]
        public double? InvoiceAmount { get; set; }

        [JsonProperty("dueDate", NullValueHandling = NullValueHandling.Ignore)]
        public System.DateTimeOffset? DueDate { get; set; }

        [JsonProperty("rebillStatus", NullValueHandling = NullValueHandling.Ignore)]
        public string RebillStatus { get; set; }  

        [JsonProperty("rebillStatusEnum", NullValueHandling = NullValueHandling.Ignore)]
        public RebillStatus RebillStatusEnum { get; set; }  


    }

    [GeneratedCode("NJsonSchema", "10.0.22.0 (Newtonsoft.Json v11.0.0.0)")]
    public class RebillStatus
    {
        [JsonProperty("name", NullValueHandling = NullValueHandling.Ignore)]
        public string Name { get; set; }

        [JsonProperty("value", NullValueHandling = NullValueHandling.Ignore)]
        public int? Value { get; set; }
    }

    [GeneratedCode("NJsonSchema", "10.0.22.0 (Newtonsoft.Json v11.0.0.0)")]
    public class BradadexResult_billingHistory
    {
        [JsonProperty("data", NullValueHandling = NullValueHandling.Ignore)]
        public BillingHistory Data { get; set; }

        [JsonProperty("errors", NullValueHandling = NullValueHandling.Ignore)]
        public ICollection<string> Errors { get; set; }

        [JsonProperty("isSuccessful", NullValueHandling = NullValueHandling.Ignore)]
        public bool? IsSuccessful { get; set; }

        [JsonProperty("status", NullValueHandling = NullValueHandling.Ignore)]
        [JsonConverter(typeof(Newtonsoft.Json.Converters.StringEnumConverter))]
        public BradadexResult_billingHistoryStatus? Status { get; set; } = BradadexResult_billingHistoryStatus.Success;
    }

    [GeneratedCode("NJsonSchema", "10.0.22.0 (Newtonsoft.Json v11.0.0.0)")]
    public class BillingHistory
    {
        [JsonProperty("memberId", NullValueHandling = NullValueHandling.Ignore)]
        public string MemberId { get; set; }

        [JsonProperty("firstName", NullValueHandling = NullValueHandling.Ignore)]
        public string FirstName { get; set; }

        [JsonProperty("lastName", NullValueHandling = NullValueHandling.Ignore)]
        public string LastName { get; set; }

        [JsonProperty("subscriberId", NullValueHandling = NullValueHandling.Ignore)]
        public string SubscriberId { get; set; }

        [JsonProperty("plans", NullValueHandling = NullValueHandling.Ignore)]
        public ICollection<Plan> Plans { get; set; }

        [JsonProperty("invoices", NullValueHandling = NullValueHandling.Ignore)]
        public ICollection<Invoice> Invoices { get; set; }
    }

}
