/*
 * Holds the reminder category labels as string constants, so callers can share one exact spelling,
 * including spaces and hyphens.
 */
namespace Bradadex.Member.Mobile;

/// <summary>
/// Being const, these values are copied into code that references them at compile time, so changing
/// one means rebuilding that code.
/// </summary>
public static class ReminderTypes
{
    public const string Screening = "Screening";
    public const string ChildhoodImmunization = "Childhood Immunization";
    public const string WellCareVisit = "Well-Care Visit";
    public const string AdolescentImmunization = "Adolescent Immunization";
    public const string AdultImmunization = "Adult Immunization";
    public const string DiabetesCare = "Diabetes Care";
}
