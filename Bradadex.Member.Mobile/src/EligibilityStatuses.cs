/*
 * Eligibility status text; the PendingActivation value contains a space, unlike its member name.
 */
namespace Bradadex.Member.Mobile;

public static class EligibilityStatuses
{
    public const string PendingActivation = "Pending Activation";
    public const string Active = "Active";
    public const string Inactive = "Inactive";
}
