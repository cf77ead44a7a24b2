namespace Bradadex.Member.Mobile.Models;

/// <summary>
/// One preventive care reminder. Reminders sort by due date, then type, then name, as the lists
/// show them.
/// </summary>
public class PreventiveCareReminder : IComparable<PreventiveCareReminder>
{
    public string Reminder { get; set; }

    public string ReminderType { get; set; }

    public string Description { get; set; }

    public DateTimeOffset? DueDate { get; set; }

    public bool IsDependentNamePillVisible { get; set; }

    public string DependentName { get; set; }

    public string DetailAutomationId { get; set; }

    public string TooltipAutomationId { get; set; }

    public int CompareTo(PreventiveCareReminder other)
    {
        if (other is null) return 1;
        var result = Nullable.Compare(DueDate, other.DueDate);
        if (result == 0) result = string.Compare(ReminderType, other.ReminderType, StringComparison.CurrentCulture);
        return result != 0 ? result : string.Compare(Reminder, other.Reminder, StringComparison.CurrentCulture);
    }
}
