namespace Bradadex.Member.Mobile.Abstractions.MemberPortalModels
{
    using System = global::System;

    [System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "13.18.2.0 (NJsonSchema v10.8.0.0 (Newtonsoft.Json v11.0.0.0))")]
    public class MemberInformation
    {
        [Newtonsoft.Json.JsonPropertyAttribute("eligibilityInfoList", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public System.Collections.Generic.ICollection<EligibilityInfo> EligibilityInfoList { get; set; }

        [Newtonsoft.Json.JsonPropertyAttribute("memberId", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string MemberId { get; set; }

        [Newtonsoft.Json.JsonPropertyAttribute("firstName", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string FirstName { get; set; }

        [Newtonsoft.Json.JsonPropertyAttribute("lastName", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string LastName { get; set; }

        [Newtonsoft.Json.JsonPropertyAttribute("memeck", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public long? Memeck { get; set; }

        [Newtonsoft.Json.JsonPropertyAttribute("middleInitial", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string MiddleInitial { get; set; }

        [Newtonsoft.Json.JsonPropertyAttribute("relationshipCode", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string RelationshipCode { get; set; }

        [Newtonsoft.Json.JsonPropertyAttribute("relationshipCodeDesc", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string RelationshipCodeDesc { get; set; }

        [Newtonsoft.Json.JsonPropertyAttribute("patientName", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string PatientName { get; set; }

        [Newtonsoft.Json.JsonPropertyAttribute("subscriberName", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string SubscriberName { get; set; }

        [Newtonsoft.Json.JsonPropertyAttribute("contactInformation", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public ContactInformationFull ContactInformation { get; set; }

        [Newtonsoft.Json.JsonPropertyAttribute("dateOfBirth", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string DateOfBirth { get; set; }

        [Newtonsoft.Json.JsonPropertyAttribute("group", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string Group { get; set; }

        [Newtonsoft.Json.JsonPropertyAttribute("groupNumber", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string GroupNumber { get; set; }

        [Newtonsoft.Json.JsonPropertyAttribute("originalEffectiveDate", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string OriginalEffectiveDate { get; set; }

        [Newtonsoft.Json.JsonPropertyAttribute("groupName", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string GroupName { get; set; }

        [Newtonsoft.Json.JsonPropertyAttribute("familyRole", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string FamilyRole { get; set; }

        [Newtonsoft.Json.JsonPropertyAttribute("status", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public EnrollmentStatus Status { get; set; }

        [Newtonsoft.Json.JsonPropertyAttribute("healthPlexDentalPlan", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public bool? HealthPlexDentalPlan { get; set; }

        [Newtonsoft.Json.JsonPropertyAttribute("deltaDentalPlan", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public bool? DeltaDentalPlan { get; set; }

        [Newtonsoft.Json.JsonPropertyAttribute("libertyDentalPlan", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public bool? LibertyDentalPlan { get; set; }

        [Newtonsoft.Json.JsonPropertyAttribute("caremarkMember", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public bool? CaremarkMember { get; set; }

        [Newtonsoft.Json.JsonPropertyAttribute("otherInsurances", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public System.Collections.Generic.ICollection<OtherInsuranceOutput> OtherInsurances { get; set; }

        [Newtonsoft.Json.JsonPropertyAttribute("coordinationOfBenefits", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public System.Collections.Generic.ICollection<Cob> CoordinationOfBenefits { get; set; }

        [Newtonsoft.Json.JsonPropertyAttribute("eligibilityStatus", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string EligibilityStatus { get; set; }

        [Newtonsoft.Json.JsonPropertyAttribute("isTwelvePlus", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public bool? IsTwelvePlus { get; set; }

        [Newtonsoft.Json.JsonPropertyAttribute("mpi", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string Mpi { get; set; }
    }
}
