/*
 * Three int-backed enums: two with the same six result statuses, where Success is 0 and the
 * default, and one with four pharmacy action kinds.
 */
namespace Bradadex.Member.Mobile.Models;

public enum CvsFindADrugResultStatus : int
{
    Success,
    NoResponse,
    NotFound,
    Failed,
    Unknown,
    Forbidden,
}

public enum CvsMemberInfoResultStatus : int
{
    Success,
    NoResponse,
    NotFound,
    Failed,
    Unknown,
    Forbidden,
}

public enum DrugPharmacyActionType : int
{
    Call,
    Direction,
    Update,
    PharmacySearch,
}
