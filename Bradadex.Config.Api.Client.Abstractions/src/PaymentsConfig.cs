namespace Bradadex.Config.Api.Client.Abstractions
{
#pragma warning disable

    /// <summary>
    /// Payments configurations.
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "14.0.7.0 (NJsonSchema v11.0.0.0 (Newtonsoft.Json v13.0.0.0))")]
    public class PaymentsConfig
    {
        [Newtonsoft.Json.JsonProperty("paymentDoneButtonId1", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string? PaymentDoneButtonId1 { get; set; }

        [Newtonsoft.Json.JsonProperty("paymentDoneButtonId2", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string? PaymentDoneButtonId2 { get; set; }

        [Newtonsoft.Json.JsonProperty("paymentDoneReturnUrl", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string? PaymentDoneReturnUrl { get; set; }

        [Newtonsoft.Json.JsonProperty("paymentStatusId1", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string? PaymentStatusId1 { get; set; }

        [Newtonsoft.Json.JsonProperty("paymentStatusId2", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string? PaymentStatusId2 { get; set; }

        [Newtonsoft.Json.JsonProperty("paymentScheduledId1", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string? PaymentScheduledId1 { get; set; }

        [Newtonsoft.Json.JsonProperty("paymentScheduledId2", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string? PaymentScheduledId2 { get; set; }
    }

#pragma warning restore
}
