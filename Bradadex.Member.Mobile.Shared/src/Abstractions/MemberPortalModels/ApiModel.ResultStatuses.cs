using System.CodeDom.Compiler;
using System.Runtime.Serialization;

namespace Bradadex.Member.Mobile.Abstractions.MemberPortalModels
{
    [GeneratedCode("NJsonSchema", "13.18.2.0 (NJsonSchema v10.8.0.0 (Newtonsoft.Json v11.0.0.0))")]
    public enum BradadexResult_CreateWellbeingClaimInitialResultStatus
    {
        [EnumMember(Value = "Success")]
        Success = 0,

        [EnumMember(Value = "NoResponse")]
        NoResponse = 1,

        [EnumMember(Value = "NotFound")]
        NotFound = 2,

        [EnumMember(Value = "Failed")]
        Failed = 3,

        [EnumMember(Value = "Unknown")]
        Unknown = 4,

        [EnumMember(Value = "Forbidden")]
        Forbidden = 5,
    }

    [GeneratedCode("NJsonSchema", "10.0.22.0 (Newtonsoft.Json v11.0.0.0)")]
    public enum BradadexResult_GetThreadsResultStatus
    {
        [EnumMember(Value = "Success")]
        Success = 0,

        [EnumMember(Value = "NoResponse")]
        NoResponse = 1,

        [EnumMember(Value = "NotFound")]
        NotFound = 2,

        [EnumMember(Value = "Failed")]
        Failed = 3,

        [EnumMember(Value = "Unknown")]
        Unknown = 4,
    }

    [GeneratedCode("NJsonSchema", "13.18.2.0 (NJsonSchema v10.8.0.0 (Newtonsoft.Json v11.0.0.0))")]
    public enum BradadexResult_billingHistoryDtoStatus
    {
        [EnumMember(Value = "Success")]
        Success = 0,

        [EnumMember(Value = "NoResponse")]
        NoResponse = 1,

        [EnumMember(Value = "NotFound")]
        NotFound = 2,

        [EnumMember(Value = "Failed")]
        Failed = 3,

        [EnumMember(Value = "Unknown")]
        Unknown = 4,

        [EnumMember(Value = "Forbidden")]
        Forbidden = 5,
    }

    [GeneratedCode("NJsonSchema", "10.0.22.0 (Newtonsoft.Json v11.0.0.0)")]
    public enum BradadexResult_billingHistoryStatus
    {
        [EnumMember(Value = "Success")]
        Success = 0,

        [EnumMember(Value = "NoResponse")]
        NoResponse = 1,

        [EnumMember(Value = "NotFound")]
        NotFound = 2,

        [EnumMember(Value = "Failed")]
        Failed = 3,

        [EnumMember(Value = "Unknown")]
        Unknown = 4,
    }

    [GeneratedCode("NJsonSchema", "13.18.2.0 (NJsonSchema v10.8.0.0 (Newtonsoft.Json v11.0.0.0))")]
    public enum BradadexResult_booleanStatus
    {
        [EnumMember(Value = "Success")]
        Success = 0,

        [EnumMember(Value = "NoResponse")]
        NoResponse = 1,

        [EnumMember(Value = "NotFound")]
        NotFound = 2,

        [EnumMember(Value = "Failed")]
        Failed = 3,

        [EnumMember(Value = "Unknown")]
        Unknown = 4,

        [EnumMember(Value = "Forbidden")]
        Forbidden = 5,
    }

    [GeneratedCode("NJsonSchema", "13.18.2.0 (NJsonSchema v10.8.0.0 (Newtonsoft.Json v11.0.0.0))")]
    public enum BradadexResult_cvsFindADrugResultStatus
    {
        [EnumMember(Value = "Success")]
        Success = 0,

        [EnumMember(Value = "NoResponse")]
        NoResponse = 1,

        [EnumMember(Value = "NotFound")]
        NotFound = 2,

        [EnumMember(Value = "Failed")]
        Failed = 3,

        [EnumMember(Value = "Unknown")]
        Unknown = 4,

        [EnumMember(Value = "Forbidden")]
        Forbidden = 5,
    }

    [GeneratedCode("NJsonSchema", "13.18.2.0 (NJsonSchema v10.8.0.0 (Newtonsoft.Json v11.0.0.0))")]
    public enum BradadexResult_cvsFindPharmacyResultStatus
    {
        [EnumMember(Value = "Success")]
        Success = 0,

        [EnumMember(Value = "NoResponse")]
        NoResponse = 1,

        [EnumMember(Value = "NotFound")]
        NotFound = 2,

        [EnumMember(Value = "Failed")]
        Failed = 3,

        [EnumMember(Value = "Unknown")]
        Unknown = 4,

        [EnumMember(Value = "Forbidden")]
        Forbidden = 5,
    }

    [GeneratedCode("NJsonSchema", "13.18.2.0 (NJsonSchema v10.8.0.0 (Newtonsoft.Json v11.0.0.0))")]
    public enum BradadexResult_cvsFindRepresentativeDrugResultStatus
    {
        [EnumMember(Value = "Success")]
        Success = 0,

        [EnumMember(Value = "NoResponse")]
        NoResponse = 1,

        [EnumMember(Value = "NotFound")]
        NotFound = 2,

        [EnumMember(Value = "Failed")]
        Failed = 3,

        [EnumMember(Value = "Unknown")]
        Unknown = 4,

        [EnumMember(Value = "Forbidden")]
        Forbidden = 5,
    }

    [GeneratedCode("NJsonSchema", "13.18.2.0 (NJsonSchema v10.8.0.0 (Newtonsoft.Json v11.0.0.0))")]
    public enum BradadexResult_cvsFormularyAltResultStatus
    {
        [EnumMember(Value = "Success")]
        Success = 0,

        [EnumMember(Value = "NoResponse")]
        NoResponse = 1,

        [EnumMember(Value = "NotFound")]
        NotFound = 2,

        [EnumMember(Value = "Failed")]
        Failed = 3,

        [EnumMember(Value = "Unknown")]
        Unknown = 4,

        [EnumMember(Value = "Forbidden")]
        Forbidden = 5,
    }
}
