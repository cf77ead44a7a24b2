using System.CodeDom.Compiler;
using Newtonsoft.Json;

namespace Bradadex.Member.Mobile.Abstractions.MemberPortalModels
{
    [GeneratedCode("NJsonSchema", "13.18.2.0 (NJsonSchema v10.8.0.0 (Newtonsoft.Json v11.0.0.0))")]
    public class NationsBenefitsDto
    {
        [JsonProperty("benefitType", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string BenefitType { get; set; }

        [JsonProperty("benefitsAvailable", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public double? BenefitsAvailable { get; set; }

        [JsonProperty("currency", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string Currency { get; set; }

        [JsonProperty("expirationDate", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string ExpirationDate { get; set; }

        [JsonProperty("walletCode", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string WalletCode { get; set; }

        [JsonProperty("depositDate", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string DepositDate { get; set; }

        [JsonProperty("depositAmount", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public double? DepositAmount { get; set; }

        [JsonProperty("amountSpent", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public double? AmountSpent { get; set; }
    }
}
