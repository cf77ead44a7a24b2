/*
 * Decides whether to show a Medicaid renewal reminder dialog and logs analytics for what the user
 * saw and tapped. ShowRecertReminder starts or reuses the cached family load, then
 * GetFamilyIfRemindersAreAvailable checks the feature flag, races the load against the
 * cancellation token and filters out families that get no reminder. RenewalPeriod turns the gap
 * between now and the family's HireDate into a window name, which with the family's flags picks
 * one dialog method. The dialog's result is then turned into analytics events through
 * LogAnalyticsEvent.
 */
using System.Globalization;
using Bradadex.Member.Mobile.Models;
using Bradadex.Member.Mobile.Services.Data;
using Bradadex.Member.Mobile.Services.Data.Abstractions;

namespace Bradadex.Member.Mobile.Services.MedicaidRecertReminders;

public interface IMedicaidRecertRemindersService
{
    Task ShowRecertReminder(CancellationToken cancellationToken);
}

public class MedicaidRecertRemindersService : IMedicaidRecertRemindersService
{
    private ITestableLogger<MedicaidRecertRemindersService> _logger;
    private IConfigService _configService;
    private IFamilyService _familyService;
    private IDateTimeWrapper _dateTimeWrapper;
    private IMedicaidRecertRemindersDialogService _medicaidRecertRemindersDialogService;

    /// <summary>
    /// Set once by ShowRecertReminder and read by GetFamilyIfRemindersAreAvailable, so later calls
    /// on the same instance reuse the first load instead of fetching again.
    /// </summary>
    private Task<Family>? _familyTask;

    private readonly IAnalyticsService _analyticsService;

    public MedicaidRecertRemindersService(
        ITestableLogger<MedicaidRecertRemindersService> logger,
        IConfigService configService,
        IFamilyService familyService,
        IDateTimeWrapper dateTimeWrapper,
        IAnalyticsService analyticsService,
        IMedicaidRecertRemindersDialogService medicaidRecertRemindersDialogService)
    {
        _logger = logger;
        _configService = configService;
        _familyService = familyService;
        _dateTimeWrapper = dateTimeWrapper;
        _medicaidRecertRemindersDialogService = medicaidRecertRemindersDialogService;

        _analyticsService = analyticsService;
    }

    public async Task ShowRecertReminder(CancellationToken cancellationToken)
    {
        try
        {
            // Start family load ASAP
            _familyTask ??= _familyService.GetFamilyAsync(false);
            // Null stands for every reason not to show a dialog: flag off, cancellation, load
            // failure, no renewal window, Unknown line of business, or no active medical plan.
            var family = await GetFamilyIfRemindersAreAvailable(cancellationToken);
            if (family == null)
            {
                return;
            }

            // Figure out if we need to show a dialog
            var coverageEndDate = family.HireDate?.ToString("d") ?? string.Empty;
            // Recomputed from a fresh clock reading; the filter has already seen a non-null window
            // for this family.
            var renewalPeriod = RenewalPeriod(family);
            // Arms are tried top to bottom and only the first match's dialog call runs, so LDSS
            // wording wins over the CHP head-of-household and dependent wording, and those win
            // over plain Medicaid. The 60-day arms pass HireDate in short date format; the 90-day
            // arms take no date. A head of household outside ChildHealthPlus, or no window, yields
            // an empty name.
            var (testEventName, result) = (family.IsCHPHOH, family.LOB, family.IsLDSS) switch
            {
                (true, LineOfBusiness.ChildHealthPlus, true) when renewalPeriod == "60DaysPrior" => ("LDSS60DaysPrior", await _medicaidRecertRemindersDialogService.MedicaidReminder_LDSS60DaysPrior(coverageEndDate)),
                (true, LineOfBusiness.ChildHealthPlus, true) when renewalPeriod == "90DaysPost" => ("LDSS90DaysPost", await _medicaidRecertRemindersDialogService.MedicaidReminder_LDSS90DaysPost()),
                (true, LineOfBusiness.ChildHealthPlus, _) when renewalPeriod == "60DaysPrior" => ("CHPHOH60DaysPrior", await _medicaidRecertRemindersDialogService.MedicaidReminder_CHPHOH60DaysPrior(coverageEndDate)),
                (true, LineOfBusiness.ChildHealthPlus, _) when renewalPeriod == "90DaysPost" => ("CHPHOH90DaysPost", await _medicaidRecertRemindersDialogService.MedicaidReminder_CHPHOH90DaysPost()),
                (true, _, _) => (string.Empty, ReminderResult.Cancelled),

                (_, LineOfBusiness.ChildHealthPlus, true) when renewalPeriod == "60DaysPrior" => ("LDSS60DaysPrior", await _medicaidRecertRemindersDialogService.MedicaidReminder_LDSS60DaysPrior(coverageEndDate)),
                (_, LineOfBusiness.ChildHealthPlus, true) when renewalPeriod == "90DaysPost" => ("LDSS90DaysPost", await _medicaidRecertRemindersDialogService.MedicaidReminder_LDSS90DaysPost()),
                (_, LineOfBusiness.ChildHealthPlus, _) when renewalPeriod == "60DaysPrior" => ("CHPDependent60DaysPrior", await _medicaidRecertRemindersDialogService.MedicaidReminder_CHPDependent60DaysPrior(coverageEndDate)),
                (_, LineOfBusiness.ChildHealthPlus, _) when renewalPeriod == "90DaysPost" => ("CHPDependent90DaysPost", await _medicaidRecertRemindersDialogService.MedicaidReminder_CHPDependent90DaysPost()),

                (_, _, true) when renewalPeriod == "60DaysPrior" => ("LDSS60DaysPrior", await _medicaidRecertRemindersDialogService.MedicaidReminder_LDSS60DaysPrior(coverageEndDate)),
                (_, _, true) when renewalPeriod == "90DaysPost" => ("LDSS90DaysPost", await _medicaidRecertRemindersDialogService.MedicaidReminder_LDSS90DaysPost()),

                (_, _, _) when renewalPeriod == "60DaysPrior" => ("Medicaid60DaysPrior", await _medicaidRecertRemindersDialogService.MedicaidReminder_Medicaid60DaysPrior(coverageEndDate)),
                (_, _, _) when renewalPeriod == "90DaysPost" => ("Medicaid90DaysPost", await _medicaidRecertRemindersDialogService.MedicaidReminder_Medicaid90DaysPost()),
                (_, _, _) => (string.Empty, ReminderResult.Cancelled)
            };

            // An empty name means no dialog was shown, so no view or click events are logged.
            if (string.IsNullOrWhiteSpace(testEventName))
            {
                return;
            }

            // Analytics
            if (testEventName.ToLower(CultureInfo.CurrentCulture).Contains("prior", StringComparison.Ordinal))
            {
                // Every non-empty event name contains either prior or post, so each shown dialog
                // logs exactly one view event.
                LogAnalyticsEvent("Recertification (Mobile) - View - Prior Renewal Deadline Modal", "core_recertification_prior-renewal-deadline-modal-view");
            }
            else if (testEventName.ToLower(CultureInfo.CurrentCulture).Contains("post", StringComparison.Ordinal))
            {
                LogAnalyticsEvent("Recertification (Mobile) - View - Passed Renewal Deadline Modal", "core_recertification_passed-renewal-deadline-modal-view");
            }

            // Cancelled, or any other result value, logs no click event.
            switch (result)
            {
                case ReminderResult.CalledButton:
                    LogAnalyticsEvent("Recertification (Mobile) - Click - Call BRADADEX Renewal Specialist Button", "core_recertification_call-bradadex-renewal-specialist-button");
                    break;
                case ReminderResult.Dismissed:
                    LogAnalyticsEvent("Recertification (Mobile) - Click - Dismiss Button", "core_recertification_dismiss-button");
                    break;
                case ReminderResult.CalledNumber:
                    LogAnalyticsEvent("Recertification (Mobile) - Click - BRADADEX Renewal Specialist Phone Number", "core_recertification_bradadex-renewal-specialist-phone-number");
                    break;
                case ReminderResult.VisitedRenewal:
                    LogAnalyticsEvent("Recertification (Mobile) - Click - Renew Plan URL", "core_recertification_renew-plan-url");
                    break;
            }
        }
        catch (Exception e)
        {
            // Cancellation ends quietly without logging; any other failure is logged and
            // swallowed, so callers never receive an exception.
            if (cancellationToken.IsCancellationRequested)
            {
                return;
            }

            _logger.LogError(e, e.Message);
        }
    }

    /// <summary>
    /// Sends one analytics event whose only property is UXTarget, holding the second argument.
    /// </summary>
    private void LogAnalyticsEvent(string heapEventName, string heapUxTarget)
    {
        var rosettaProps = new Dictionary<string, string>
        {
            { "UXTarget", heapUxTarget }
        };

        _analyticsService.TrackEvent(heapEventName, rosettaProps);
    }

    /// <summary>
    /// Returns the family only when every gate passes, otherwise null; a failed family load is
    /// logged here and also becomes null.
    /// </summary>
    private async Task<Family?> GetFamilyIfRemindersAreAvailable(CancellationToken cancellationToken)
    {
        // Check to see if the config is enabled
        if (!_configService.GetFeatureValue("MedicaidRecertReminders"))
        {
            // Returning before any wait means a disabled flag never blocks on the family load.
            return null;
        }

        // If there's no working internet connection, the family
        // task will take a long time (10s of seconds) to exit.

        // This syntax means "give the user a way of cancelling the app start."
        var cancelTcs = new TaskCompletionSource();
        // Cancelling the token completes cancelTcs as cancelled; await using removes the
        // registration when the method returns, so a later cancel has no effect here.
        await using var registration = cancellationToken.Register(() => cancelTcs.TrySetCanceled(cancellationToken));

        try
        {
            // This awaits the family task, or the cancellation token.
            // This returns the completed task that one of our two completed tasks.
            var winner = _familyTask != null // should not be null at this point, but whatever
                ? await Task.WhenAny(_familyTask!, cancelTcs.Task)
                : await Task.WhenAny(cancelTcs.Task);

            // If we get our family task back, do the analysis.
            if (_familyTask != winner)
            {
                // Task.WhenAny does not throw for a cancelled task, so cancellation shows up only
                // as the cancel task winning; the family load keeps running and stays cached in
                // _familyTask.
                return null;
            }

            // The task has already completed, so this returns at once or rethrows the load's
            // exception into the catch below.
            var family = await _familyTask!;
            if (family == null)
            {
                return null;
            }

            // Example: a HireDate 75 days ago gives 75 days, inside 90DaysPost, and passes; 120
            // days ago gives null and stops here.
            if (RenewalPeriod(family) == null)
            {
                return null;
            }

            if (family.LOB == LineOfBusiness.Unknown)
            {
                return null;
            }

            // If CHP or HOH show dialog
            if (family != null && family.IsCHPHOH && family.LOB == LineOfBusiness.ChildHealthPlus)
            {
                // A head of household qualifies only under ChildHealthPlus; on any other line it
                // falls through to null, because the check below needs IsCHPHOH to be false.
                return family;
            }

            // Else, if not CHP/HOH, check to see if someone has a medical plan. We don't show
            // a dialog for only pharmacy plans.
            if (family != null && family.IsCHPHOH == false)
            {
                var activeMedicalPlan = family.HasActiveMedicalPlan;

                // A null HasActiveMedicalPlan counts as no medical plan, so pharmacy-only or
                // unknown cases get no dialog.
                if (activeMedicalPlan.HasValue && activeMedicalPlan.GetValueOrDefault())
                {
                    return family;
                }
            }

            return null;
        }
        catch (Exception e)
        {
            _logger.LogError(e, e.Message);
            return null;
        }
    }

    /// <summary>
    /// Positive days mean HireDate is in the past. Example: HireDate 30 days ahead gives -30, which
    /// is 60DaysPrior; exactly 0 also counts as prior; 45 days ago gives 90DaysPost; 61 days ahead
    /// gives null.
    /// </summary>
    private string? RenewalPeriod(Family family)
    {
        var renewalTimeSpan = (DateTimeOffset)_dateTimeWrapper.Now - family.HireDate;
        // A null HireDate makes the difference null; TimeSpan.MaxValue then falls outside both
        // windows and yields null.
        var renewalDateInDays = (renewalTimeSpan ?? TimeSpan.MaxValue).TotalDays;

        string? window = renewalDateInDays switch
        {
            >= -60 and <= 0 => "60DaysPrior",
            > 0 and <= 90 => "90DaysPost",
            _ => null
        };
        return window;
    }
}
