/*
 * Fetches preventive care reminders for the subscriber and grouped by member, plus the wellness
 * alert thru date.
 */
using Bradadex.Member.Mobile.Models;

namespace Bradadex.Member.Mobile.Services;

public interface IPreventiveCareService
{
    Task<List<PreventiveCareReminder>> GetPreventiveCareRemindersForSubscriberAsync();
    Task<List<PreventiveCareMember>> GetPreventiveCareRemindersByMemberAsync();
    Task<WellnessAlertThruDate> GetWellnessAlertsThruDateAsync();
}
