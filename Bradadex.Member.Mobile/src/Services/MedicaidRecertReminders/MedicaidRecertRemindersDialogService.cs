/*
 * Shows Medicaid renewal reminder popups and reports which action the member took. Each public
 * reminder method builds a localized title and a styled FormattedString whose link segments are
 * bound to cached commands, then passes both to ShowReminder. ShowReminder races the popup's own
 * accept or dismiss result against a TaskCompletionSource that the link commands complete, so
 * tapping a link ends the wait with that link's result. That lock-guarded source is the state
 * shared between the open popup and the commands. Starting a new reminder cancels a pending one,
 * which then returns Cancelled.
 */
using CommunityToolkit.Mvvm.Input;
using Microsoft.Maui.Controls;
using Bradadex.Member.Mobile.Helpers;
using Bradadex.Member.Mobile.Services.BrowserExtended;
using Bradadex.Member.Mobile.Services.Dialogs;

namespace Bradadex.Member.Mobile.Services.MedicaidRecertReminders
{
    /// <summary>
    /// Tracks one pending reminder at a time. The dialog service renders the popup, the
    /// communication service places calls, and the browser opens web pages. The localization
    /// manager supplies every visible string except the literal link text, the phone number and the
    /// date.
    /// </summary>
    public class MedicaidRecertRemindersDialogService(IDialogService dialogService, ICommunicationService communicationService, ITestableBrowser browser, ILocalizationManager localizationManager) : IMedicaidRecertRemindersDialogServiceTestable
    {
        private readonly IDialogService _dialogService = dialogService;
        private readonly ICommunicationService _communicationService = communicationService;
        private readonly ITestableBrowser _browser = browser;
        private readonly ILocalizationManager _localizationManager = localizationManager;
        
        /// <summary>
        /// Serializes replacing _auxDialogTcs in ShowReminder with completing it in the commands,
        /// so a command completes the source that is current when it takes the lock rather than one
        /// being swapped out.
        /// </summary>
        private readonly object _lock = new();
        /// <summary>
        /// Completed by a link command to end the current ShowReminder early with that command's
        /// result. It is null until the first reminder and is left in place after it completes, so
        /// later taps reach a finished source and TrySetResult just returns false.
        /// </summary>
        private TaskCompletionSource<ReminderResult>? _auxDialogTcs;
        /// <summary>
        /// Commands are created on first access and cached, so every reminder's link segments bind
        /// to the same instances, and each instance completes whichever source is current.
        /// </summary>
        private IRelayCommand? _makePhoneCallWithButton;
        private IRelayCommand? _makePhoneCallWithNumber;
        private IAsyncRelayCommand? _visitedNyHealth;
        private IAsyncRelayCommand? _visitedRenewal;

        /// <summary>
        /// Segments are concatenated in the order listed. The second tuple item picks the style:
        /// the end date is bold, and link segments carry the command run on tap. The doubled
        /// NewLine leaves an empty line between the two paragraphs. coverageEndDate is shown
        /// exactly as passed in.
        /// </summary>
        public async Task<ReminderResult> MedicaidReminder_LDSS60DaysPrior(
            string coverageEndDate) =>
            await ShowReminder(
                _localizationManager.GetValue("MedicaidReminder_TimeToRenew"),
                StringHelper.FormatString(
                    (_localizationManager.GetValue("MedicaidReminder_YourCoverageWillEnd"), IDialogService.DialogBodyText),
                    (coverageEndDate, IDialogService.DialogBodyTextBold),
                    (_localizationManager.GetValue("MedicaidReminder_VisitYourLDSS"), IDialogService.DialogBodyText),
                    (Environment.NewLine + Environment.NewLine, IDialogService.DialogBodyText),
                    (_localizationManager.GetValue("MedicaidReminder_FindLDSS"), IDialogService.DialogBodyText),
                    ("health.ny.gov", IDialogService.DialogLinkText.SetCommand(VisitedNyHealth)),
                    (_localizationManager.GetValue("MedicaidReminder_OrVisitOur"), IDialogService.DialogBodyText),
                    (_localizationManager.GetValue("MedicaidReminder_RenewalWebPage"), IDialogService.DialogLinkText.SetCommand(VisitedRenewal)),
                    (_localizationManager.GetValue("MedicaidReminder_ToLearnMore"), IDialogService.DialogBodyText)));

        /// <summary>
        /// This reminder takes no date. The literal ". " segment closes the sentence after the site
        /// link, before the next localized sentence begins.
        /// </summary>
        public async Task<ReminderResult> MedicaidReminder_LDSS90DaysPost() =>
            await ShowReminder(
                _localizationManager.GetValue("MedicaidReminder_YourDeadlineMissed"),
                StringHelper.FormatString(
                    (_localizationManager.GetValue("MedicaidReminder_NotTooLatePeriod"), IDialogService.DialogBodyText),
                    (Environment.NewLine + Environment.NewLine, IDialogService.DialogBodyText),
                    (_localizationManager.GetValue("MedicaidReminder_VisitLDSSToKeep"), IDialogService.DialogBodyText),
                    (_localizationManager.GetValue("MedicaidReminder_FindLDSS"), IDialogService.DialogBodyText),
                    ("health.ny.gov", IDialogService.DialogLinkText.SetCommand(VisitedNyHealth)),
                    (". ", IDialogService.DialogBodyText),
                    (_localizationManager.GetValue("MedicaidReminder_VisitOur"), IDialogService.DialogBodyText),
                    (_localizationManager.GetValue("MedicaidReminder_RenewalWebPage"), IDialogService.DialogLinkText.SetCommand(VisitedRenewal)),
                    (_localizationManager.GetValue("MedicaidReminder_ToLearnMore"), IDialogService.DialogBodyText)));

        /// <summary>
        /// Here the number link, rather than a site link, is bound to MakePhoneCallWithNumber.
        /// Tapping it returns CalledNumber, not the accept button's CalledButton.
        /// </summary>
        public async Task<ReminderResult> MedicaidReminder_CHPHOH60DaysPrior(
            string coverageEndDate) =>
            await ShowReminder(
                _localizationManager.GetValue("MedicaidReminder_TimeToRenewChild"),
                StringHelper.FormatString(
                    (_localizationManager.GetValue("MedicaidReminder_ChildsCoverageWillEnd"), IDialogService.DialogBodyText),
                    (coverageEndDate, IDialogService.DialogBodyTextBold),
                    (_localizationManager.GetValue("MedicaidReminder_RepHelpChildRenew"), IDialogService.DialogBodyText),
                    (Environment.NewLine + Environment.NewLine, IDialogService.DialogBodyText),
                    (_localizationManager.GetValue("MedicaidReminder_Call"), IDialogService.DialogBodyText),
                    ("1-800-555-0100", IDialogService.DialogLinkText.SetCommand(MakePhoneCallWithNumber)),
                    (_localizationManager.GetValue("MedicaidReminder_ToRenewOrVisitOur"), IDialogService.DialogBodyText),
                    (_localizationManager.GetValue("MedicaidReminder_RenewalWebPage"), IDialogService.DialogLinkText.SetCommand(VisitedRenewal)),
                    (_localizationManager.GetValue("MedicaidReminder_CompleteChildsRenewal"), IDialogService.DialogBodyText)));

        public async Task<ReminderResult> MedicaidReminder_CHPHOH90DaysPost() =>
            await ShowReminder(
                _localizationManager.GetValue("MedicaidReminder_ChildDeadlineMissed"),
                StringHelper.FormatString(
                    (_localizationManager.GetValue("MedicaidReminder_NotTooLateChild"), IDialogService.DialogBodyText),
                    (Environment.NewLine + Environment.NewLine, IDialogService.DialogBodyText),
                    (_localizationManager.GetValue("MedicaidReminder_Call"), IDialogService.DialogBodyText),
                    ("1-800-555-0100", IDialogService.DialogLinkText.SetCommand(MakePhoneCallWithNumber)),
                    (_localizationManager.GetValue("MedicaidReminder_ToRenewOrVisitOur"), IDialogService.DialogBodyText),
                    (_localizationManager.GetValue("MedicaidReminder_RenewalWebPage"), IDialogService.DialogLinkText.SetCommand(VisitedRenewal)),
                    (_localizationManager.GetValue("MedicaidReminder_ToKeepChildsCoverage"), IDialogService.DialogBodyText)));
                    
        /// <summary>
        /// Unlike the other 60-day reminders, this message offers only the renewal page link. The
        /// date is followed by a literal period segment instead of a localized continuation.
        /// </summary>
        public async Task<ReminderResult> MedicaidReminder_CHPDependent60DaysPrior(
            string coverageEndDate) =>
            await ShowReminder(
                _localizationManager.GetValue("MedicaidReminder_TimeToRenew"),
                StringHelper.FormatString(
                    (_localizationManager.GetValue("MedicaidReminder_LetYourParentKnow"), IDialogService.DialogBodyText),
                    (coverageEndDate, IDialogService.DialogBodyTextBold),
                    (". ", IDialogService.DialogBodyText),
                    (Environment.NewLine + Environment.NewLine, IDialogService.DialogBodyText),
                    (_localizationManager.GetValue("MedicaidReminder_VisitOur"), IDialogService.DialogBodyText),
                    (_localizationManager.GetValue("MedicaidReminder_RenewalWebPage"), IDialogService.DialogLinkText.SetCommand(VisitedRenewal)),
                    (_localizationManager.GetValue("MedicaidReminder_ToLearnMore"), IDialogService.DialogBodyText)));

        /// <summary>
        /// The number link follows the HaveParentCall text rather than the Call text used in the
        /// other call reminders.
        /// </summary>
        public async Task<ReminderResult> MedicaidReminder_CHPDependent90DaysPost() =>
            await ShowReminder(
                _localizationManager.GetValue("MedicaidReminder_YourDeadlineMissed"),
                StringHelper.FormatString(
                    (_localizationManager.GetValue("MedicaidReminder_NotTooLatePeriod"), IDialogService.DialogBodyText),
                    (Environment.NewLine + Environment.NewLine, IDialogService.DialogBodyText),
                    (_localizationManager.GetValue("MedicaidReminder_HaveParentCall"), IDialogService.DialogBodyText),
                    ("1-800-555-0100", IDialogService.DialogLinkText.SetCommand(MakePhoneCallWithNumber)),
                    (_localizationManager.GetValue("MedicaidReminder_ToRenewOrVisitOur"), IDialogService.DialogBodyText),
                    (_localizationManager.GetValue("MedicaidReminder_RenewalWebPage"), IDialogService.DialogLinkText.SetCommand(VisitedRenewal)),
                    (_localizationManager.GetValue("MedicaidReminder_ToLearnMore"), IDialogService.DialogBodyText)));

        /// <summary>
        /// This has the same title and opening text as the LDSS 60-day reminder, but it offers the
        /// number link instead of the site link.
        /// </summary>
        public async Task<ReminderResult> MedicaidReminder_Medicaid60DaysPrior(
            string coverageEndDate) =>
            await ShowReminder(
                _localizationManager.GetValue("MedicaidReminder_TimeToRenew"),
                StringHelper.FormatString(
                    (_localizationManager.GetValue("MedicaidReminder_YourCoverageWillEnd"), IDialogService.DialogBodyText),
                    (coverageEndDate, IDialogService.DialogBodyTextBold),
                    (_localizationManager.GetValue("MedicaidReminder_RepHelpYouRenew"), IDialogService.DialogBodyText),
                    (Environment.NewLine + Environment.NewLine, IDialogService.DialogBodyText),
                    (_localizationManager.GetValue("MedicaidReminder_Call"), IDialogService.DialogBodyText),
                    ("1-800-555-0100", IDialogService.DialogLinkText.SetCommand(MakePhoneCallWithNumber)),
                    (_localizationManager.GetValue("MedicaidReminder_ToRenewOrVisitOur"), IDialogService.DialogBodyText),
                    (_localizationManager.GetValue("MedicaidReminder_RenewalWebPage"), IDialogService.DialogLinkText.SetCommand(VisitedRenewal)),
                    (_localizationManager.GetValue("MedicaidReminder_CompleteYourRenewal"), IDialogService.DialogBodyText)));
        
        /// <summary>
        /// This ends with the same CompleteYourRenewal text as the 60-day Medicaid reminder. Only
        /// the title and the first paragraph differ.
        /// </summary>
        public async Task<ReminderResult> MedicaidReminder_Medicaid90DaysPost() =>
            await ShowReminder(
                _localizationManager.GetValue("MedicaidReminder_YourDeadlineMissed"),
                StringHelper.FormatString(
                    (_localizationManager.GetValue("MedicaidReminder_NotTooLate"), IDialogService.DialogBodyText),
                    (Environment.NewLine + Environment.NewLine, IDialogService.DialogBodyText),
                    (_localizationManager.GetValue("MedicaidReminder_Call"), IDialogService.DialogBodyText),
                    ("1-800-555-0100", IDialogService.DialogLinkText.SetCommand(MakePhoneCallWithNumber)),
                    (_localizationManager.GetValue("MedicaidReminder_ToRenewOrVisitOur"), IDialogService.DialogBodyText),
                    (_localizationManager.GetValue("MedicaidReminder_RenewalWebPage"), IDialogService.DialogLinkText.SetCommand(VisitedRenewal)),
                    (_localizationManager.GetValue("MedicaidReminder_CompleteYourRenewal"), IDialogService.DialogBodyText)));
        
        /// <summary>
        /// Returns Dismissed or CalledButton from the popup's buttons, a link command's result when
        /// a link wins, or Cancelled otherwise.
        /// </summary>
        private async Task<ReminderResult> ShowReminder(string title, FormattedString message)
        {
            // Cancels the dialog when one of the commands is used.
            var dialogCts = new CancellationTokenSource();
            
            try
            {
                // The previous source is canceled first, so a reminder still waiting returns
                // Cancelled and its finally block closes its own popup. The new source is created
                // and captured under the same lock, so a command cannot complete the old source
                // after the swap.
                Task<ReminderResult> auxDialogTask;
                lock (_lock)
                {
                    _auxDialogTcs?.TrySetCanceled();
                    _auxDialogTcs = new();
                    auxDialogTask = _auxDialogTcs.Task;
                }
                
                // The accept button carries the specialist call text and the cancel button the
                // generic dismiss text. dialogCts lets this method close the popup once it stops
                // waiting.
                var dialogTask = _dialogService.DisplayConfirmPopupAsync(title, message, _localizationManager.GetValue("MedicaidReminder_CallAnBRADADEXRenewalSpecialist"), _localizationManager.GetValue("Common_GenericDialog_DismissButtonText"), DialogIcon.Alert, dialogCts.Token);
                
                // Whichever task finishes first decides the result. For example, tapping the
                // renewal link completes auxDialogTask with VisitedRenewal, WhenAny returns it,
                // and the finally block cancels the popup that is still open.
                var task = await Task.WhenAny(dialogTask, auxDialogTask);
                if (task == dialogTask && task.IsCompletedSuccessfully)
                {
                    // true means the accept button and false the dismiss button. Only the accept
                    // path places the call here, because the link commands call Call themselves.
                    if (!dialogTask.Result)
                        return ReminderResult.Dismissed;
                    Call();
                    return ReminderResult.CalledButton;
                }
                // Returns exactly the value the command set, so the number link yields
                // CalledNumber and the site links yield their Visited results.
                if (task == auxDialogTask && task.IsCompletedSuccessfully)
                    return auxDialogTask.Result;
                // Reached when the winning task faulted or was canceled, including when a newer
                // reminder canceled this one's source.
                return ReminderResult.Cancelled;
            }
            finally
            {
                // Runs on every exit path, including the button paths where the popup has already
                // completed on its own.
                dialogCts.Cancel();
            }
        }
        
        /// <summary>
        /// Shared by the accept path and both call commands, so all of them dial the same number.
        /// </summary>
        private void Call()
        {
            _communicationService.MakePhoneCall("1-800-555-0100");
        }
        
        /// <inheritdoc/>
        public IRelayCommand MakePhoneCallWithButton => _makePhoneCallWithButton ??= new RelayCommand(() =>
        {
            lock (_lock)
            {
                // TrySetResult is used because the source may already be completed or canceled, or
                // may belong to a finished reminder. In those cases the tap only places the call.
                _auxDialogTcs?.TrySetResult(ReminderResult.CalledButton);
            }
            Call();
        });
        
        /// <inheritdoc/>
        public IRelayCommand MakePhoneCallWithNumber => _makePhoneCallWithNumber ??= new RelayCommand(() =>
        {
            lock (_lock)
            {
                // This sets CalledNumber, which tells a number-link tap apart from the accept
                // button.
                _auxDialogTcs?.TrySetResult(ReminderResult.CalledNumber);
            }
            Call();
        });
        
        /// <inheritdoc/>
        public IAsyncRelayCommand VisitedNyHealth => _visitedNyHealth ??= new AsyncRelayCommand(async _ =>
        {
            lock (_lock)
            {
                // The result is set before the page is opened, so the waiting reminder gets the
                // outcome whether or not opening the browser succeeds.
                _auxDialogTcs?.TrySetResult(ReminderResult.VisitedNyHealth);
            }
            await _browser.OpenAsync("https://health.ny.gov");
        });
        
        /// <inheritdoc/>
        public IAsyncRelayCommand VisitedRenewal => _visitedRenewal ??= new AsyncRelayCommand(async _ =>
        {
            lock (_lock)
            {
                // This reports VisitedRenewal the same way, then opens the renewal page through
                // the browser abstraction.
                _auxDialogTcs?.TrySetResult(ReminderResult.VisitedRenewal);
            }
            await _browser.OpenAsync("https://healthplan.example/plans/renew-plan");
        });
    }
}
