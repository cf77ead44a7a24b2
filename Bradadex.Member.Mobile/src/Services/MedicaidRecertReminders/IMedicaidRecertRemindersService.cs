/*
 * Single entry point that shows a recertification reminder and accepts cancellation.
 */
namespace Bradadex.Member.Mobile.Services.MedicaidRecertReminders;

public interface IMedicaidRecertRemindersService
{
    Task ShowRecertReminder(CancellationToken cancellationToken);
}
