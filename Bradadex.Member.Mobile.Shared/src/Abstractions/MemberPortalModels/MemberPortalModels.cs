
namespace Bradadex.Member.Mobile.Abstractions.MemberPortalModels
{
    [System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "13.18.2.0 (NJsonSchema v10.8.0.0 (Newtonsoft.Json v11.0.0.0))")]
    public enum BradadexResult_cvsMemberInfoResultStatus
    {
        [System.Runtime.Serialization.EnumMember(Value = "Success")]
        Success = 0,

        [System.Runtime.Serialization.EnumMember(Value = "NoResponse")]
        NoResponse = 1,

        [System.Runtime.Serialization.EnumMember(Value = "NotFound")]
        NotFound = 2,

        [System.Runtime.Serialization.EnumMember(Value = "Failed")]
        Failed = 3,

        [System.Runtime.Serialization.EnumMember(Value = "Unknown")]
        Unknown = 4,

        [System.Runtime.Serialization.EnumMember(Value = "Forbidden")]
        Forbidden = 5,

    }

}

namespace Bradadex.Member.Mobile.Abstractions.MemberPortalModels
{
    [System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "13.18.2.0 (NJsonSchema v10.8.0.0 (Newtonsoft.Json v11.0.0.0))")]
    public enum BradadexResult_cvsPriceADrugResultStatus
    {
        [System.Runtime.Serialization.EnumMember(Value = "Success")]
        Success = 0,

        [System.Runtime.Serialization.EnumMember(Value = "NoResponse")]
        NoResponse = 1,

        [System.Runtime.Serialization.EnumMember(Value = "NotFound")]
        NotFound = 2,

        [System.Runtime.Serialization.EnumMember(Value = "Failed")]
        Failed = 3,

        [System.Runtime.Serialization.EnumMember(Value = "Unknown")]
        Unknown = 4,

        [System.Runtime.Serialization.EnumMember(Value = "Forbidden")]
        Forbidden = 5,

    }

}

namespace Bradadex.Member.Mobile.Abstractions.MemberPortalModels
{
    [System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "13.18.2.0 (NJsonSchema v10.8.0.0 (Newtonsoft.Json v11.0.0.0))")]
    public enum BradadexResult_cvsRetrievePrimaryResultStatus
    {
        [System.Runtime.Serialization.EnumMember(Value = "Success")]
        Success = 0,

        [System.Runtime.Serialization.EnumMember(Value = "NoResponse")]
        NoResponse = 1,

        [System.Runtime.Serialization.EnumMember(Value = "NotFound")]
        NotFound = 2,

        [System.Runtime.Serialization.EnumMember(Value = "Failed")]
        Failed = 3,

        [System.Runtime.Serialization.EnumMember(Value = "Unknown")]
        Unknown = 4,

        [System.Runtime.Serialization.EnumMember(Value = "Forbidden")]
        Forbidden = 5,

    }

}

namespace Bradadex.Member.Mobile.Abstractions.MemberPortalModels
{
    [System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "13.18.2.0 (NJsonSchema v10.8.0.0 (Newtonsoft.Json v11.0.0.0))")]
    public enum BradadexResult_cvsSetPrimaryResultStatus
    {
        [System.Runtime.Serialization.EnumMember(Value = "Success")]
        Success = 0,

        [System.Runtime.Serialization.EnumMember(Value = "NoResponse")]
        NoResponse = 1,

        [System.Runtime.Serialization.EnumMember(Value = "NotFound")]
        NotFound = 2,

        [System.Runtime.Serialization.EnumMember(Value = "Failed")]
        Failed = 3,

        [System.Runtime.Serialization.EnumMember(Value = "Unknown")]
        Unknown = 4,

        [System.Runtime.Serialization.EnumMember(Value = "Forbidden")]
        Forbidden = 5,

    }

}

namespace Bradadex.Member.Mobile.Abstractions.MemberPortalModels
{
    [System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "13.18.2.0 (NJsonSchema v10.8.0.0 (Newtonsoft.Json v11.0.0.0))")]
    public enum BradadexResult_deductiblesLimitsDashboardResultDtoStatus
    {
        [System.Runtime.Serialization.EnumMember(Value = "Success")]
        Success = 0,

        [System.Runtime.Serialization.EnumMember(Value = "NoResponse")]
        NoResponse = 1,

        [System.Runtime.Serialization.EnumMember(Value = "NotFound")]
        NotFound = 2,

        [System.Runtime.Serialization.EnumMember(Value = "Failed")]
        Failed = 3,

        [System.Runtime.Serialization.EnumMember(Value = "Unknown")]
        Unknown = 4,

        [System.Runtime.Serialization.EnumMember(Value = "Forbidden")]
        Forbidden = 5,

    }

}

namespace Bradadex.Member.Mobile.Abstractions.MemberPortalModels
{
    [System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "13.18.2.0 (NJsonSchema v10.8.0.0 (Newtonsoft.Json v11.0.0.0))")]
    public enum BradadexResult_downloadDocumentResultStatus
    {
        [System.Runtime.Serialization.EnumMember(Value = "Success")]
        Success = 0,

        [System.Runtime.Serialization.EnumMember(Value = "NoResponse")]
        NoResponse = 1,

        [System.Runtime.Serialization.EnumMember(Value = "NotFound")]
        NotFound = 2,

        [System.Runtime.Serialization.EnumMember(Value = "Failed")]
        Failed = 3,

        [System.Runtime.Serialization.EnumMember(Value = "Unknown")]
        Unknown = 4,

        [System.Runtime.Serialization.EnumMember(Value = "Forbidden")]
        Forbidden = 5,

    }

}

namespace Bradadex.Member.Mobile.Abstractions.MemberPortalModels
{
    [System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "13.18.2.0 (NJsonSchema v10.8.0.0 (Newtonsoft.Json v11.0.0.0))")]
    public enum BradadexResult_familyMemberListStatus
    {
        [System.Runtime.Serialization.EnumMember(Value = "Success")]
        Success = 0,

        [System.Runtime.Serialization.EnumMember(Value = "NoResponse")]
        NoResponse = 1,

        [System.Runtime.Serialization.EnumMember(Value = "NotFound")]
        NotFound = 2,

        [System.Runtime.Serialization.EnumMember(Value = "Failed")]
        Failed = 3,

        [System.Runtime.Serialization.EnumMember(Value = "Unknown")]
        Unknown = 4,

        [System.Runtime.Serialization.EnumMember(Value = "Forbidden")]
        Forbidden = 5,

    }

}

namespace Bradadex.Member.Mobile.Abstractions.MemberPortalModels
{
    [System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "13.18.2.0 (NJsonSchema v10.8.0.0 (Newtonsoft.Json v11.0.0.0))")]
    public enum BradadexResult_familyStatus
    {
        [System.Runtime.Serialization.EnumMember(Value = "Success")]
        Success = 0,

        [System.Runtime.Serialization.EnumMember(Value = "NoResponse")]
        NoResponse = 1,

        [System.Runtime.Serialization.EnumMember(Value = "NotFound")]
        NotFound = 2,

        [System.Runtime.Serialization.EnumMember(Value = "Failed")]
        Failed = 3,

        [System.Runtime.Serialization.EnumMember(Value = "Unknown")]
        Unknown = 4,

        [System.Runtime.Serialization.EnumMember(Value = "Forbidden")]
        Forbidden = 5,

    }

}

namespace Bradadex.Member.Mobile.Abstractions.MemberPortalModels
{
    [System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "13.18.2.0 (NJsonSchema v10.8.0.0 (Newtonsoft.Json v11.0.0.0))")]
    public enum BradadexResult_getAddressStatesResultStatus
    {
        [System.Runtime.Serialization.EnumMember(Value = "Success")]
        Success = 0,

        [System.Runtime.Serialization.EnumMember(Value = "NoResponse")]
        NoResponse = 1,

        [System.Runtime.Serialization.EnumMember(Value = "NotFound")]
        NotFound = 2,

        [System.Runtime.Serialization.EnumMember(Value = "Failed")]
        Failed = 3,

        [System.Runtime.Serialization.EnumMember(Value = "Unknown")]
        Unknown = 4,

        [System.Runtime.Serialization.EnumMember(Value = "Forbidden")]
        Forbidden = 5,

    }

}

namespace Bradadex.Member.Mobile.Abstractions.MemberPortalModels
{
    [System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "13.18.2.0 (NJsonSchema v10.8.0.0 (Newtonsoft.Json v11.0.0.0))")]
    public enum BradadexResult_getBalanceResultStatus
    {
        [System.Runtime.Serialization.EnumMember(Value = "Success")]
        Success = 0,

        [System.Runtime.Serialization.EnumMember(Value = "NoResponse")]
        NoResponse = 1,

        [System.Runtime.Serialization.EnumMember(Value = "NotFound")]
        NotFound = 2,

        [System.Runtime.Serialization.EnumMember(Value = "Failed")]
        Failed = 3,

        [System.Runtime.Serialization.EnumMember(Value = "Unknown")]
        Unknown = 4,

        [System.Runtime.Serialization.EnumMember(Value = "Forbidden")]
        Forbidden = 5,

    }

}

namespace Bradadex.Member.Mobile.Abstractions.MemberPortalModels
{
    [System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "13.18.2.0 (NJsonSchema v10.8.0.0 (Newtonsoft.Json v13.0.0.0))")]
    public enum BradadexResult_getClaimsResultStatus
    {
        [System.Runtime.Serialization.EnumMember(Value = "Success")]
        Success = 0,

        [System.Runtime.Serialization.EnumMember(Value = "NoResponse")]
        NoResponse = 1,

        [System.Runtime.Serialization.EnumMember(Value = "NotFound")]
        NotFound = 2,

        [System.Runtime.Serialization.EnumMember(Value = "Failed")]
        Failed = 3,

        [System.Runtime.Serialization.EnumMember(Value = "Unknown")]
        Unknown = 4,

        [System.Runtime.Serialization.EnumMember(Value = "Forbidden")]
        Forbidden = 5,

    }

}

namespace Bradadex.Member.Mobile.Abstractions.MemberPortalModels
{
    [System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "13.18.2.0 (NJsonSchema v10.8.0.0 (Newtonsoft.Json v11.0.0.0))")]
    public enum BradadexResult_getCustomerCareInfoResultStatus
    {
        [System.Runtime.Serialization.EnumMember(Value = "Success")]
        Success = 0,

        [System.Runtime.Serialization.EnumMember(Value = "NoResponse")]
        NoResponse = 1,

        [System.Runtime.Serialization.EnumMember(Value = "NotFound")]
        NotFound = 2,

        [System.Runtime.Serialization.EnumMember(Value = "Failed")]
        Failed = 3,

        [System.Runtime.Serialization.EnumMember(Value = "Unknown")]
        Unknown = 4,

        [System.Runtime.Serialization.EnumMember(Value = "Forbidden")]
        Forbidden = 5,

    }

}

namespace Bradadex.Member.Mobile.Abstractions.MemberPortalModels
{
    [System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "13.18.2.0 (NJsonSchema v10.8.0.0 (Newtonsoft.Json v11.0.0.0))")]
    public enum BradadexResult_getDashboardResultStatus
    {
        [System.Runtime.Serialization.EnumMember(Value = "Success")]
        Success = 0,

        [System.Runtime.Serialization.EnumMember(Value = "NoResponse")]
        NoResponse = 1,

        [System.Runtime.Serialization.EnumMember(Value = "NotFound")]
        NotFound = 2,

        [System.Runtime.Serialization.EnumMember(Value = "Failed")]
        Failed = 3,

        [System.Runtime.Serialization.EnumMember(Value = "Unknown")]
        Unknown = 4,

        [System.Runtime.Serialization.EnumMember(Value = "Forbidden")]
        Forbidden = 5,

    }

}

namespace Bradadex.Member.Mobile.Abstractions.MemberPortalModels
{
    [System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "13.18.2.0 (NJsonSchema v10.8.0.0 (Newtonsoft.Json v11.0.0.0))")]
    public enum BradadexResult_getDocumentsResultStatus
    {
        [System.Runtime.Serialization.EnumMember(Value = "Success")]
        Success = 0,

        [System.Runtime.Serialization.EnumMember(Value = "NoResponse")]
        NoResponse = 1,

        [System.Runtime.Serialization.EnumMember(Value = "NotFound")]
        NotFound = 2,

        [System.Runtime.Serialization.EnumMember(Value = "Failed")]
        Failed = 3,

        [System.Runtime.Serialization.EnumMember(Value = "Unknown")]
        Unknown = 4,

        [System.Runtime.Serialization.EnumMember(Value = "Forbidden")]
        Forbidden = 5,

    }

}

namespace Bradadex.Member.Mobile.Abstractions.MemberPortalModels
{
    [System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "13.18.2.0 (NJsonSchema v10.8.0.0 (Newtonsoft.Json v11.0.0.0))")]
    public enum BradadexResult_getMessagesByThreadResultStatus
    {
        [System.Runtime.Serialization.EnumMember(Value = "Success")]
        Success = 0,

        [System.Runtime.Serialization.EnumMember(Value = "NoResponse")]
        NoResponse = 1,

        [System.Runtime.Serialization.EnumMember(Value = "NotFound")]
        NotFound = 2,

        [System.Runtime.Serialization.EnumMember(Value = "Failed")]
        Failed = 3,

        [System.Runtime.Serialization.EnumMember(Value = "Unknown")]
        Unknown = 4,

        [System.Runtime.Serialization.EnumMember(Value = "Forbidden")]
        Forbidden = 5,

    }

}

namespace Bradadex.Member.Mobile.Abstractions.MemberPortalModels
{
    [System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "13.18.2.0 (NJsonSchema v10.8.0.0 (Newtonsoft.Json v11.0.0.0))")]
    public enum BradadexResult_getPaymentBalanceHistoryResultStatus
    {
        [System.Runtime.Serialization.EnumMember(Value = "Success")]
        Success = 0,

        [System.Runtime.Serialization.EnumMember(Value = "NoResponse")]
        NoResponse = 1,

        [System.Runtime.Serialization.EnumMember(Value = "NotFound")]
        NotFound = 2,

        [System.Runtime.Serialization.EnumMember(Value = "Failed")]
        Failed = 3,

        [System.Runtime.Serialization.EnumMember(Value = "Unknown")]
        Unknown = 4,

        [System.Runtime.Serialization.EnumMember(Value = "Forbidden")]
        Forbidden = 5,

    }

}

namespace Bradadex.Member.Mobile.Abstractions.MemberPortalModels
{
    [System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "13.18.2.0 (NJsonSchema v10.8.0.0 (Newtonsoft.Json v11.0.0.0))")]
    public enum BradadexResult_getPaymentHistoryResultStatus
    {
        [System.Runtime.Serialization.EnumMember(Value = "Success")]
        Success = 0,

        [System.Runtime.Serialization.EnumMember(Value = "NoResponse")]
        NoResponse = 1,

        [System.Runtime.Serialization.EnumMember(Value = "NotFound")]
        NotFound = 2,

        [System.Runtime.Serialization.EnumMember(Value = "Failed")]
        Failed = 3,

        [System.Runtime.Serialization.EnumMember(Value = "Unknown")]
        Unknown = 4,

        [System.Runtime.Serialization.EnumMember(Value = "Forbidden")]
        Forbidden = 5,

    }

}

namespace Bradadex.Member.Mobile.Abstractions.MemberPortalModels
{
    [System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "13.18.2.0 (NJsonSchema v10.8.0.0 (Newtonsoft.Json v11.0.0.0))")]
    public enum BradadexResult_getPaymentStatementsResultStatus
    {
        [System.Runtime.Serialization.EnumMember(Value = "Success")]
        Success = 0,

        [System.Runtime.Serialization.EnumMember(Value = "NoResponse")]
        NoResponse = 1,

        [System.Runtime.Serialization.EnumMember(Value = "NotFound")]
        NotFound = 2,

        [System.Runtime.Serialization.EnumMember(Value = "Failed")]
        Failed = 3,

        [System.Runtime.Serialization.EnumMember(Value = "Unknown")]
        Unknown = 4,

        [System.Runtime.Serialization.EnumMember(Value = "Forbidden")]
        Forbidden = 5,

    }

}

namespace Bradadex.Member.Mobile.Abstractions.MemberPortalModels
{
    [System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "13.18.2.0 (NJsonSchema v10.8.0.0 (Newtonsoft.Json v11.0.0.0))")]
    public enum BradadexResult_getPaymentStatementsResultV3Status
    {
        [System.Runtime.Serialization.EnumMember(Value = "Success")]
        Success = 0,

        [System.Runtime.Serialization.EnumMember(Value = "NoResponse")]
        NoResponse = 1,

        [System.Runtime.Serialization.EnumMember(Value = "NotFound")]
        NotFound = 2,

        [System.Runtime.Serialization.EnumMember(Value = "Failed")]
        Failed = 3,

        [System.Runtime.Serialization.EnumMember(Value = "Unknown")]
        Unknown = 4,

        [System.Runtime.Serialization.EnumMember(Value = "Forbidden")]
        Forbidden = 5,

    }

}

namespace Bradadex.Member.Mobile.Abstractions.MemberPortalModels
{
    [System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "13.18.2.0 (NJsonSchema v10.8.0.0 (Newtonsoft.Json v11.0.0.0))")]
    public enum BradadexResult_getPreventiveCareRemindersResultStatus
    {
        [System.Runtime.Serialization.EnumMember(Value = "Success")]
        Success = 0,

        [System.Runtime.Serialization.EnumMember(Value = "NoResponse")]
        NoResponse = 1,

        [System.Runtime.Serialization.EnumMember(Value = "NotFound")]
        NotFound = 2,

        [System.Runtime.Serialization.EnumMember(Value = "Failed")]
        Failed = 3,

        [System.Runtime.Serialization.EnumMember(Value = "Unknown")]
        Unknown = 4,

        [System.Runtime.Serialization.EnumMember(Value = "Forbidden")]
        Forbidden = 5,

    }

}

namespace Bradadex.Member.Mobile.Abstractions.MemberPortalModels
{
    #pragma warning disable // Disable all warnings


    [System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "10.0.22.0 (Newtonsoft.Json v11.0.0.0)")]
    public enum BradadexResult_getProfileAndSettingsStatus

    {
        [System.Runtime.Serialization.EnumMember(Value = @"Success")]
        Success = 0,
        
        [System.Runtime.Serialization.EnumMember(Value = @"NoResponse")]
        NoResponse = 1,
        
        [System.Runtime.Serialization.EnumMember(Value = @"NotFound")]
        NotFound = 2,
        
        [System.Runtime.Serialization.EnumMember(Value = @"Failed")]
        Failed = 3,
        
        [System.Runtime.Serialization.EnumMember(Value = @"Unknown")]
        Unknown = 4,
        

    }

}

namespace Bradadex.Member.Mobile.Abstractions.MemberPortalModels
{
    [System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "13.18.2.0 (NJsonSchema v10.8.0.0 (Newtonsoft.Json v11.0.0.0))")]
    public enum BradadexResult_getTaxDocumentsResultStatus
    {
        [System.Runtime.Serialization.EnumMember(Value = "Success")]
        Success = 0,

        [System.Runtime.Serialization.EnumMember(Value = "NoResponse")]
        NoResponse = 1,

        [System.Runtime.Serialization.EnumMember(Value = "NotFound")]
        NotFound = 2,

        [System.Runtime.Serialization.EnumMember(Value = "Failed")]
        Failed = 3,

        [System.Runtime.Serialization.EnumMember(Value = "Unknown")]
        Unknown = 4,

        [System.Runtime.Serialization.EnumMember(Value = "Forbidden")]
        Forbidden = 5,

    }

}

namespace Bradadex.Member.Mobile.Abstractions.MemberPortalModels
{
    [System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "13.18.2.0 (NJsonSchema v10.8.0.0 (Newtonsoft.Json v11.0.0.0))")]
    public enum BradadexResult_getThreadCountRequestStatus
    {
        [System.Runtime.Serialization.EnumMember(Value = "Success")]
        Success = 0,

        [System.Runtime.Serialization.EnumMember(Value = "NoResponse")]
        NoResponse = 1,

        [System.Runtime.Serialization.EnumMember(Value = "NotFound")]
        NotFound = 2,

        [System.Runtime.Serialization.EnumMember(Value = "Failed")]
        Failed = 3,

        [System.Runtime.Serialization.EnumMember(Value = "Unknown")]
        Unknown = 4,

        [System.Runtime.Serialization.EnumMember(Value = "Forbidden")]
        Forbidden = 5,

    }

}

namespace Bradadex.Member.Mobile.Abstractions.MemberPortalModels
{
    [System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "13.18.2.0 (NJsonSchema v10.8.0.0 (Newtonsoft.Json v11.0.0.0))")]
    public enum BradadexResult_getThreadsResultStatus
    {
        [System.Runtime.Serialization.EnumMember(Value = "Success")]
        Success = 0,

        [System.Runtime.Serialization.EnumMember(Value = "NoResponse")]
        NoResponse = 1,

        [System.Runtime.Serialization.EnumMember(Value = "NotFound")]
        NotFound = 2,

        [System.Runtime.Serialization.EnumMember(Value = "Failed")]
        Failed = 3,

        [System.Runtime.Serialization.EnumMember(Value = "Unknown")]
        Unknown = 4,

        [System.Runtime.Serialization.EnumMember(Value = "Forbidden")]
        Forbidden = 5,

    }

}

namespace Bradadex.Member.Mobile.Abstractions.MemberPortalModels
{
    [System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "13.18.2.0 (NJsonSchema v10.8.0.0 (Newtonsoft.Json v11.0.0.0))")]
    public enum BradadexResult_getTransactionResultStatus
    {
        [System.Runtime.Serialization.EnumMember(Value = "Success")]
        Success = 0,

        [System.Runtime.Serialization.EnumMember(Value = "NoResponse")]
        NoResponse = 1,

        [System.Runtime.Serialization.EnumMember(Value = "NotFound")]
        NotFound = 2,

        [System.Runtime.Serialization.EnumMember(Value = "Failed")]
        Failed = 3,

        [System.Runtime.Serialization.EnumMember(Value = "Unknown")]
        Unknown = 4,

        [System.Runtime.Serialization.EnumMember(Value = "Forbidden")]
        Forbidden = 5,

    }

}

namespace Bradadex.Member.Mobile.Abstractions.MemberPortalModels
{
    [System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "13.18.2.0 (NJsonSchema v10.8.0.0 (Newtonsoft.Json v11.0.0.0))")]
    public enum BradadexResult_getTreatmentCostResultStatus
    {
        [System.Runtime.Serialization.EnumMember(Value = "Success")]
        Success = 0,

        [System.Runtime.Serialization.EnumMember(Value = "NoResponse")]
        NoResponse = 1,

        [System.Runtime.Serialization.EnumMember(Value = "NotFound")]
        NotFound = 2,

        [System.Runtime.Serialization.EnumMember(Value = "Failed")]
        Failed = 3,

        [System.Runtime.Serialization.EnumMember(Value = "Unknown")]
        Unknown = 4,

        [System.Runtime.Serialization.EnumMember(Value = "Forbidden")]
        Forbidden = 5,

    }

}

namespace Bradadex.Member.Mobile.Abstractions.MemberPortalModels
{
    [System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "13.18.2.0 (NJsonSchema v10.8.0.0 (Newtonsoft.Json v11.0.0.0))")]
    public enum BradadexResult_getWellbeingLimitsResultStatus
    {
        [System.Runtime.Serialization.EnumMember(Value = "Success")]
        Success = 0,

        [System.Runtime.Serialization.EnumMember(Value = "NoResponse")]
        NoResponse = 1,

        [System.Runtime.Serialization.EnumMember(Value = "NotFound")]
        NotFound = 2,

        [System.Runtime.Serialization.EnumMember(Value = "Failed")]
        Failed = 3,

        [System.Runtime.Serialization.EnumMember(Value = "Unknown")]
        Unknown = 4,

        [System.Runtime.Serialization.EnumMember(Value = "Forbidden")]
        Forbidden = 5,

    }

}

namespace Bradadex.Member.Mobile.Abstractions.MemberPortalModels
{
    [System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "13.18.2.0 (NJsonSchema v10.8.0.0 (Newtonsoft.Json v11.0.0.0))")]
    public enum BradadexResult_getWellbeingReimbursementResultStatus
    {
        [System.Runtime.Serialization.EnumMember(Value = "Success")]
        Success = 0,

        [System.Runtime.Serialization.EnumMember(Value = "NoResponse")]
        NoResponse = 1,

        [System.Runtime.Serialization.EnumMember(Value = "NotFound")]
        NotFound = 2,

        [System.Runtime.Serialization.EnumMember(Value = "Failed")]
        Failed = 3,

        [System.Runtime.Serialization.EnumMember(Value = "Unknown")]
        Unknown = 4,

        [System.Runtime.Serialization.EnumMember(Value = "Forbidden")]
        Forbidden = 5,

    }

}

namespace Bradadex.Member.Mobile.Abstractions.MemberPortalModels
{
    [System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "13.18.2.0 (NJsonSchema v10.8.0.0 (Newtonsoft.Json v11.0.0.0))")]
    public enum BradadexResult_getWellbeingResultStatus
    {
        [System.Runtime.Serialization.EnumMember(Value = "Success")]
        Success = 0,

        [System.Runtime.Serialization.EnumMember(Value = "NoResponse")]
        NoResponse = 1,

        [System.Runtime.Serialization.EnumMember(Value = "NotFound")]
        NotFound = 2,

        [System.Runtime.Serialization.EnumMember(Value = "Failed")]
        Failed = 3,

        [System.Runtime.Serialization.EnumMember(Value = "Unknown")]
        Unknown = 4,

        [System.Runtime.Serialization.EnumMember(Value = "Forbidden")]
        Forbidden = 5,

    }

}

namespace Bradadex.Member.Mobile.Abstractions.MemberPortalModels
{
    [System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "13.18.2.0 (NJsonSchema v10.8.0.0 (Newtonsoft.Json v11.0.0.0))")]
    public enum BradadexResult_multiSSOTokenDtoStatus
    {
        [System.Runtime.Serialization.EnumMember(Value = "Success")]
        Success = 0,

        [System.Runtime.Serialization.EnumMember(Value = "NoResponse")]
        NoResponse = 1,

        [System.Runtime.Serialization.EnumMember(Value = "NotFound")]
        NotFound = 2,

        [System.Runtime.Serialization.EnumMember(Value = "Failed")]
        Failed = 3,

        [System.Runtime.Serialization.EnumMember(Value = "Unknown")]
        Unknown = 4,

        [System.Runtime.Serialization.EnumMember(Value = "Forbidden")]
        Forbidden = 5,

    }

}

namespace Bradadex.Member.Mobile.Abstractions.MemberPortalModels
{
    [System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "13.18.2.0 (NJsonSchema v10.8.0.0 (Newtonsoft.Json v12.0.0.0))")]
    public enum BradadexResult_onboardingNavigationResponseStatus
    {
        [System.Runtime.Serialization.EnumMember(Value = "Success")]
        Success = 0,

        [System.Runtime.Serialization.EnumMember(Value = "NoResponse")]
        NoResponse = 1,

        [System.Runtime.Serialization.EnumMember(Value = "NotFound")]
        NotFound = 2,

        [System.Runtime.Serialization.EnumMember(Value = "Failed")]
        Failed = 3,

        [System.Runtime.Serialization.EnumMember(Value = "Unknown")]
        Unknown = 4,

        [System.Runtime.Serialization.EnumMember(Value = "Forbidden")]
        Forbidden = 5,

    }

}

namespace Bradadex.Member.Mobile.Abstractions.MemberPortalModels
{
    [System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "13.18.2.0 (NJsonSchema v10.8.0.0 (Newtonsoft.Json v11.0.0.0))")]
    public enum BradadexResult_paymentConfirmationDtoStatus
    {
        [System.Runtime.Serialization.EnumMember(Value = "Success")]
        Success = 0,

        [System.Runtime.Serialization.EnumMember(Value = "NoResponse")]
        NoResponse = 1,

        [System.Runtime.Serialization.EnumMember(Value = "NotFound")]
        NotFound = 2,

        [System.Runtime.Serialization.EnumMember(Value = "Failed")]
        Failed = 3,

        [System.Runtime.Serialization.EnumMember(Value = "Unknown")]
        Unknown = 4,

        [System.Runtime.Serialization.EnumMember(Value = "Forbidden")]
        Forbidden = 5,

    }

}

namespace Bradadex.Member.Mobile.Abstractions.MemberPortalModels
{
    [System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "13.18.2.0 (NJsonSchema v10.8.0.0 (Newtonsoft.Json v11.0.0.0))")]
    public enum BradadexResult_paymentInvoiceDtoStatus
    {
        [System.Runtime.Serialization.EnumMember(Value = "Success")]
        Success = 0,

        [System.Runtime.Serialization.EnumMember(Value = "NoResponse")]
        NoResponse = 1,

        [System.Runtime.Serialization.EnumMember(Value = "NotFound")]
        NotFound = 2,

        [System.Runtime.Serialization.EnumMember(Value = "Failed")]
        Failed = 3,

        [System.Runtime.Serialization.EnumMember(Value = "Unknown")]
        Unknown = 4,

        [System.Runtime.Serialization.EnumMember(Value = "Forbidden")]
        Forbidden = 5,

    }

}

namespace Bradadex.Member.Mobile.Abstractions.MemberPortalModels
{
    [System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "13.18.2.0 (NJsonSchema v10.8.0.0 (Newtonsoft.Json v11.0.0.0))")]
    public enum BradadexResult_planBenefitsStatus
    {
        [System.Runtime.Serialization.EnumMember(Value = "Success")]
        Success = 0,

        [System.Runtime.Serialization.EnumMember(Value = "NoResponse")]
        NoResponse = 1,

        [System.Runtime.Serialization.EnumMember(Value = "NotFound")]
        NotFound = 2,

        [System.Runtime.Serialization.EnumMember(Value = "Failed")]
        Failed = 3,

        [System.Runtime.Serialization.EnumMember(Value = "Unknown")]
        Unknown = 4,

        [System.Runtime.Serialization.EnumMember(Value = "Forbidden")]
        Forbidden = 5,

    }

}

namespace Bradadex.Member.Mobile.Abstractions.MemberPortalModels
{
    [System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "13.18.2.0 (NJsonSchema v10.8.0.0 (Newtonsoft.Json v11.0.0.0))")]
    public enum BradadexResult_portalInitInfoResultStatus
    {
        [System.Runtime.Serialization.EnumMember(Value = "Success")]
        Success = 0,

        [System.Runtime.Serialization.EnumMember(Value = "NoResponse")]
        NoResponse = 1,

        [System.Runtime.Serialization.EnumMember(Value = "NotFound")]
        NotFound = 2,

        [System.Runtime.Serialization.EnumMember(Value = "Failed")]
        Failed = 3,

        [System.Runtime.Serialization.EnumMember(Value = "Unknown")]
        Unknown = 4,

        [System.Runtime.Serialization.EnumMember(Value = "Forbidden")]
        Forbidden = 5,

    }

}

namespace Bradadex.Member.Mobile.Abstractions.MemberPortalModels
{
    [System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "13.18.2.0 (NJsonSchema v10.8.0.0 (Newtonsoft.Json v11.0.0.0))")]
    public enum BradadexResult_portalNavigationResultStatus
    {
        [System.Runtime.Serialization.EnumMember(Value = "Success")]
        Success = 0,

        [System.Runtime.Serialization.EnumMember(Value = "NoResponse")]
        NoResponse = 1,

        [System.Runtime.Serialization.EnumMember(Value = "NotFound")]
        NotFound = 2,

        [System.Runtime.Serialization.EnumMember(Value = "Failed")]
        Failed = 3,

        [System.Runtime.Serialization.EnumMember(Value = "Unknown")]
        Unknown = 4,

        [System.Runtime.Serialization.EnumMember(Value = "Forbidden")]
        Forbidden = 5,

    }

}

namespace Bradadex.Member.Mobile.Abstractions.MemberPortalModels
{
    [System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "13.18.2.0 (NJsonSchema v10.8.0.0 (Newtonsoft.Json v11.0.0.0))")]
    public enum BradadexResult_stringStatus
    {
        [System.Runtime.Serialization.EnumMember(Value = "Success")]
        Success = 0,

        [System.Runtime.Serialization.EnumMember(Value = "NoResponse")]
        NoResponse = 1,

        [System.Runtime.Serialization.EnumMember(Value = "NotFound")]
        NotFound = 2,

        [System.Runtime.Serialization.EnumMember(Value = "Failed")]
        Failed = 3,

        [System.Runtime.Serialization.EnumMember(Value = "Unknown")]
        Unknown = 4,

        [System.Runtime.Serialization.EnumMember(Value = "Forbidden")]
        Forbidden = 5,
    }
}
