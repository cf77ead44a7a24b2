namespace Bradadex.Member.Mobile.Models;

/// <summary>
/// A covered member with their preventive care reminders and providers (mapped from the portal's
/// PreventiveCareMember).
/// </summary>
public class PreventiveCareMember
{
    public string MemberId { get; set; }

    public string FirstName { get; set; }

    public string LastName { get; set; }

    public string MemberName { get; set; }

    public string RelationshipCodeDesc { get; set; }

    public bool? AgeRestricted { get; set; }

    public List<PreventiveCareReminder> Reminders { get; set; }

    public List<PreventiveCareProvider> Providers { get; set; }
}
