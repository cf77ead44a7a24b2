/*
 * Holds reminder key names together with a phone number and links. Each key is a prefix followed
 * by a DateRange text, e.g. CHPHOH plus 90DaysPost gives CHPHOH90DaysPost.
 */
namespace Bradadex.Member.Mobile;

public static class MedicaidReminderConstants
{
    public const string CHPDependent60DaysPrior = nameof(CHPDependent60DaysPrior);
    public const string CHPDependent90DaysPost = nameof(CHPDependent90DaysPost);
    public const string CHPHOH60DaysPrior = nameof(CHPHOH60DaysPrior);
    public const string CHPHOH90DaysPost = nameof(CHPHOH90DaysPost);
    public const string LDSS60DaysPrior = nameof(LDSS60DaysPrior);
    public const string LDSS90DaysPost = nameof(LDSS90DaysPost);
    /// <summary>
    /// A bare host name, while NYHealthUrl adds the scheme to the same site; only the latter is a
    /// complete link.
    /// </summary>
    public const string LDSSLink = "health.ny.gov";
    public const string Medicaid60DaysPrior = nameof(Medicaid60DaysPrior);
    public const string Medicaid90DaysPost = nameof(Medicaid90DaysPost);
    public const string NYHealthUrl = "https://health.ny.gov";
    public const string PhoneNumber = "1-800-555-0105";
    public const string RenewalUrl = "https://www.health-plan.example/plans/renew-plan";
}
