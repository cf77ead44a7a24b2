/*
 * Shows Medicaid recertification reminder dialogs for four coverage groups. Each group has one
 * dialog that takes the coverage end date and one that takes no argument. Every dialog returns a
 * ReminderResult that tells the caller whether the user cancelled, dismissed, called, or visited
 * one of two sites.
 */
using CommunityToolkit.Mvvm.Input;

namespace Bradadex.Member.Mobile.Services.MedicaidRecertReminders;

public enum ReminderResult
{
    Cancelled,
    Dismissed,
    CalledButton,
    CalledNumber,
    VisitedNyHealth,
    VisitedRenewal
}

public interface IMedicaidRecertRemindersDialogService
{
    Task<ReminderResult> MedicaidReminder_LDSS60DaysPrior(string coverageEndDate);
    Task<ReminderResult> MedicaidReminder_LDSS90DaysPost();

    Task<ReminderResult> MedicaidReminder_CHPHOH60DaysPrior(string coverageEndDate);
    Task<ReminderResult> MedicaidReminder_CHPHOH90DaysPost();

    Task<ReminderResult> MedicaidReminder_CHPDependent60DaysPrior(string coverageEndDate);
    Task<ReminderResult> MedicaidReminder_CHPDependent90DaysPost();

    Task<ReminderResult> MedicaidReminder_Medicaid60DaysPrior(string coverageEndDate);
    Task<ReminderResult> MedicaidReminder_Medicaid90DaysPost();
}

/// <summary>
/// Exposes the two call actions as synchronous relay commands and the two visit actions as async
/// relay commands.
/// </summary>
public interface IMedicaidRecertRemindersDialogServiceTestable : IMedicaidRecertRemindersDialogService
{
    IRelayCommand MakePhoneCallWithButton { get; }
    IRelayCommand MakePhoneCallWithNumber { get; }
    IAsyncRelayCommand VisitedNyHealth { get; }
    IAsyncRelayCommand VisitedRenewal { get; }

}
