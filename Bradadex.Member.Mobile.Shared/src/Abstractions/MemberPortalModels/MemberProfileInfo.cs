namespace Bradadex.Member.Mobile.Abstractions.MemberPortalModels
{
    using System = global::System;

    [System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "13.18.2.0 (NJsonSchema v10.8.0.0 (Newtonsoft.Json v11.0.0.0))")]
    public class MemberProfileInfo
    {
        [Newtonsoft.Json.JsonPropertyAttribute("groupNumber", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string GroupNumber { get; set; }

        [Newtonsoft.Json.JsonPropertyAttribute("isChpHoh", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public bool? IsChpHoh { get; set; }

        [Newtonsoft.Json.JsonPropertyAttribute("groupName", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string GroupName { get; set; }

        [Newtonsoft.Json.JsonPropertyAttribute("originalEffectiveDate", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string OriginalEffectiveDate { get; set; }

        [Newtonsoft.Json.JsonPropertyAttribute("memberName", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string MemberName { get; set; }

        [Newtonsoft.Json.JsonPropertyAttribute("middleInitial", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string MiddleInitial { get; set; }

        [Newtonsoft.Json.JsonPropertyAttribute("gender", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string Gender { get; set; }

        [Newtonsoft.Json.JsonPropertyAttribute("mainPlanName", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string MainPlanName { get; set; }

        [Newtonsoft.Json.JsonPropertyAttribute("coverageType", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string CoverageType { get; set; }

        [Newtonsoft.Json.JsonPropertyAttribute("isSelteTo", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public bool? IsSelteTo { get; set; }

        [Newtonsoft.Json.JsonPropertyAttribute("canManagePrescriptions", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public bool? CanManagePrescriptions { get; set; }

        [Newtonsoft.Json.JsonPropertyAttribute("hasCostShare", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public bool? HasCostShare { get; set; }

        [Newtonsoft.Json.JsonPropertyAttribute("memberInformation", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public System.Collections.Generic.ICollection<MemberInformationWithPlanInfo> MemberInformation { get; set; }

        [Newtonsoft.Json.JsonPropertyAttribute("dependents", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public System.Collections.Generic.ICollection<Dependent> Dependents { get; set; }

        [Newtonsoft.Json.JsonPropertyAttribute("taxInfo", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public System.Collections.Generic.IDictionary<string, List_taxFormInfo> TaxInfo { get; set; }

        [Newtonsoft.Json.JsonPropertyAttribute("memberId", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string MemberId { get; set; }

        [Newtonsoft.Json.JsonPropertyAttribute("memberCk", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public int? MemberCk { get; set; }

        [Newtonsoft.Json.JsonPropertyAttribute("firstName", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string FirstName { get; set; }

        [Newtonsoft.Json.JsonPropertyAttribute("lastName", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string LastName { get; set; }

        [Newtonsoft.Json.JsonPropertyAttribute("status", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public EnrollmentStatus Status { get; set; }

        [Newtonsoft.Json.JsonPropertyAttribute("isFutureEffectiveOrActive", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public bool? IsFutureEffectiveOrActive { get; set; }

        [Newtonsoft.Json.JsonPropertyAttribute("birthDate", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string BirthDate { get; set; }

        [Newtonsoft.Json.JsonPropertyAttribute("coordinationOfBenefits", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public System.Collections.Generic.ICollection<Cob> CoordinationOfBenefits { get; set; }

        [Newtonsoft.Json.JsonPropertyAttribute("otherInsurances", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public System.Collections.Generic.ICollection<OtherInsuranceOutput> OtherInsurances { get; set; }

        [Newtonsoft.Json.JsonPropertyAttribute("memberProfilePlans", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public System.Collections.Generic.ICollection<CombinedMemberInfoPlanInfo> MemberProfilePlans { get; set; }

        [Newtonsoft.Json.JsonPropertyAttribute("eligibilityStatus", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string EligibilityStatus { get; set; }
    }
}
