namespace Bradadex.Member.Mobile.Models;

public static class EligibilityStatusExtensions
{
    /// <summary>
    /// Reads the portal's status text, ignoring case: "Active", "Inactive" (termed) and
    /// "Pending Activation" (future effective); anything else is Null.
    /// </summary>
    public static EligibilityStatus ToEligibilityStatus(this string status)
    {
        if (string.Equals(status, EligibilityStatuses.Active, StringComparison.OrdinalIgnoreCase))
            return EligibilityStatus.Active;

        if (string.Equals(status, EligibilityStatuses.Inactive, StringComparison.OrdinalIgnoreCase))
            return EligibilityStatus.Termed;

        if (string.Equals(status, EligibilityStatuses.PendingActivation, StringComparison.OrdinalIgnoreCase))
            return EligibilityStatus.FutureEffective;

        return EligibilityStatus.Null;
    }
}
