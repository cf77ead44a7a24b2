/*
 * Backs the member's communication preferences page: InitializeAsync loads the profile once and
 * copies it into bindable flags for plan-document delivery, text-message consent, a mobile phone
 * number and four Updates and Insights checkboxes, then enables the boxes. The text switch, the
 * plan-document radios and each checkbox run a command that logs an analytics event, sends one
 * partial UpdateProfileAndSettings to the profile service, shows a success or alert snackbar, and
 * puts its bound flag back when the save fails. The master Updates and Insights toggle and the
 * four boxes feed each other: the toggle is recomputed as the OR of the boxes, and flipping it
 * saves, in parallel, every box that differs from it. IsInitialized and AreBoxesEnabled gate the
 * commands, so values the code itself sets during loading or bulk saves are not handled as taps.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using Microsoft.Maui.Controls;
using Bradadex.Member.Mobile.Models;
using Bradadex.Member.Mobile.Models.Observables;
using Bradadex.Member.Mobile.Services;
using Bradadex.Member.Mobile.Services.BrowserExtended;
using Bradadex.Member.Mobile.Services.Data;
using Bradadex.Member.Mobile.Services.Data.Abstractions;
using Bradadex.Member.Mobile.Services.Dialogs;

namespace Bradadex.Member.Mobile.ViewModels.Members
{
    public partial class CommunicationPreferencesV2ViewModel : ViewModelBase
    {
        private readonly ITestableLogger<CommunicationPreferencesV2ViewModel> _logger;
        private readonly ICommunicationService _communicationService;
        private readonly IDialogService _dialogService;
        private readonly ILocalizationManager _localizationManager;
        private readonly ITestableBrowser _testableBrowser;
        private readonly IProfileAndSettingsService _profileAndSettingsService;

        /// <summary>
        /// Loaded profile; InitializeAsync assigns it a non-null value, falling back to an empty
        /// instance, and GoToUpdateEmailPage reads the communication email from it.
        /// </summary>
        [ObservableProperty]
        private ProfileAndSettings _profileAndSettings;

        /// <summary>
        /// Cleared while a plan-document radio save runs and set back to true in that command's
        /// finally block, which is the only place in this class that sets it to true.
        /// </summary>
        [ObservableProperty]
        private bool _commPrefIsLoaded = false;

        [ObservableProperty]
        private bool _paperlessNotificationsIsToggled = false;

        [ObservableProperty]
        private bool _paperMailIsToggled = false;

        [ObservableProperty]
        private bool _textMessageIsToggled = false;

        /// <summary>
        /// Mobile number for text messages; it stays empty when neither the primary nor the
        /// secondary phone is a mobile with a number, and then ToggleTextMessage refuses to opt in.
        /// </summary>
        [ObservableProperty]
        private string _dynamicsPhone = default!;

        /// <summary>
        /// Master Updates and Insights toggle; it is recomputed as the OR of the four boxes after
        /// load and after successful box saves.
        /// </summary>
        [ObservableProperty]
        private bool _memberUpdatesInsightsIsToggled = false;

        /// <summary>
        /// The four My Choices boxes: true means the first method of contact stored for that
        /// category is Email, and false means Mail or nothing stored.
        /// </summary>
        [ObservableProperty]
        private bool _yourCareManagementIsChecked = false;

        [ObservableProperty]
        private bool _educationResourcesIsChecked = false;

        [ObservableProperty]
        private bool _eventsPromotionsIsChecked = false;

        [ObservableProperty]
        private bool _provideFeedbackIsChecked = false;

        [ObservableProperty]
        private bool _isExpanderOpen = false;

        [ObservableProperty]
        private LocalizedString _disclaimerBodyLine2 = default!;

        /// <summary>
        /// False until InitializeAsync finishes and while UpdateCheckedBoxesAsync is saving; the
        /// box commands ignore changes while it is false.
        /// </summary>
        [ObservableProperty]
        private bool _areBoxesEnabled = false;

        /// <summary>
        /// Last plan-document choice the server accepted; both radio flags are restored from this
        /// pair when a save fails.
        /// </summary>
        private bool _paperlessNotificationsIsToggledPrevious;
        private bool _paperMailIsToggledPrevious;

        // Constants for dictionary keys
        private const string YourCareManagementKey = "YourCareManagement";
        /// <summary>
        /// Keys into the per-category save tasks in UpdateCheckedBoxesAsync, so each result can be
        /// matched back to its box.
        /// </summary>
        private const string EducationResourcesKey = "EducationResources";
        private const string EventsPromotionsKey = "EventsPromotions";
        private const string ProvideFeedbackKey = "ProvideFeedback";

        public CommunicationPreferencesV2ViewModel(
            IAnalyticsService analyticsService,
            IFamilyService familyService,
            ITestableLogger<CommunicationPreferencesV2ViewModel> logger,
            ICommunicationService communicationService,
            INavigationService navigationService,
            IDialogService dialogService,
            ILocalizationManager localizationManager,
            ITestableBrowser testableBrowser,
            IProfileAndSettingsService profileAndSettingsService) : base(communicationService, logger, navigationService, familyService, analyticsService)
        {
            _logger = logger;
            _communicationService = communicationService;
            _dialogService = dialogService;
            _localizationManager = localizationManager;
            _testableBrowser = testableBrowser;
            _profileAndSettingsService = profileAndSettingsService;
        }

        /// <summary>
        /// Logs the current IsExpanderOpen value as Open or Close, but only once IsInitialized is
        /// true.
        /// </summary>
        [RelayCommand]
        private void OnExpanderClicked()
        {
            if (IsInitialized)
            {
                LogAnalyticsEvent("Communication Preferences (Mobile) - Click - Updates and Insights Accordion",
                    "core_comm-pref_updates-and-insights-accordion",
                    new Dictionary<string, string>
                    {
                        {"Expander", IsExpanderOpen == true ? "Open" : "Close" }
                    });
            }
        }

        [RelayCommand]
        private async Task ToggleMemberUpdatesInsights()
        {
            // Only a member's flip saves: the toggle the view model sets (on load, or from the
            // boxes) already matches the boxes.
            if (!IsInitialized || MemberUpdatesInsightsIsToggled == (YourCareManagementIsChecked || EducationResourcesIsChecked || EventsPromotionsIsChecked || ProvideFeedbackIsChecked))
                return;

            LogAnalyticsEvent("Communication Preferences (Mobile) - Click - Updates and Insights Toggle",
                "core_comm-pref_updates-and-insights-toggle",
                new Dictionary<string, string>
                    {
                        {
                            "Toggled",
                            MemberUpdatesInsightsIsToggled == true
                                ? "On"
                                : "Off"
                        },
                    });

            // Saves every box to match the toggle, then recomputes the toggle from the boxes; for
            // example, turning it on when every save fails reverts all boxes to false, so the
            // toggle falls back to off.
            await UpdateCheckedBoxesAsync(MemberUpdatesInsightsIsToggled);
            SetMemberUpdatesInsightsIsToggled();
        }

        /// <summary>
        /// AllowConcurrentExecutions = false makes the generated command report that it cannot
        /// execute while a run is in progress, including during the snackbar, the pause and the
        /// switch resets below.
        /// </summary>
        [RelayCommand(AllowConcurrentExecutions = false)]
        private async Task ToggleTextMessage()
        {
            // The switch set while the page loads is not a member's choice.
            if (!IsInitialized)
                return;

            LogAnalyticsEvent("Communication Preferences (Mobile) - Click - Text Message Toggle",
                "core_comm-pref_text-message-toggle",
                new Dictionary<string, string>
                    {
                                    {"Toggled", TextMessageIsToggled ? "On" : "Off"},
                    });

            // Opting in with no mobile number is refused: nothing is saved, an alert snackbar asks
            // for a number, and after a 300 ms pause the switch is turned back off. Opting out
            // with no number goes to the save branch.
            if (string.IsNullOrEmpty(DynamicsPhone) && TextMessageIsToggled == true)
            {
                LogAnalyticsEvent("Communication Preferences (Mobile) - View - Provide Mobile Phone Number Snackbar",
                    "core_comm-pref_provide-mobile-phone-number-snackbar");

                string errorValue = _localizationManager.GetValue("CommunicationPreferences_TextMessage_Provide_Mobile_Snackbar_Msg");

                await _dialogService.DisplaySnackbarAsync(errorValue, type: SnackbarType.Alert, action: () =>
                {
                    LogAnalyticsEvent("Communication Preferences (Mobile) - Click - Provide Mobile Phone Number Snackbar Close",
                        "core_comm-pref_provide-mobile-phone-number-snackbar-close");
                });

                await Task.Delay(300);

                TextMessageIsToggled = false;
            }
            else
            {
                // The switch already holds the new choice, so on maps to OptedIn and off to
                // OptedOutMember; OptedOutCarrier is only read at load and is not sent from here.
                var updateModel = new UpdateProfileAndSettings
                {
                    SmsConsentStatus = TextMessageIsToggled ? SmsConsentStatus.OptedIn : SmsConsentStatus.OptedOutMember
                };

                if (await _profileAndSettingsService.UpdateProfileAndSettingsAsync(updateModel))
                {
                    LogAnalyticsEvent("Communication Preferences (Mobile) - View - Text Message Toggle Success Snackbar",
                        "core_comm-pref_text-message-toggle-success-snackbar",
                        new Dictionary<string, string>
                        {
                            {
                                "Toggled",
                                TextMessageIsToggled
                                ? "On"
                                : "Off"
                            },
                        });

                    await DisplaySuccessSnackbar();
                }
                else
                {
                    LogAnalyticsEvent("Communication Preferences (Mobile) - View - Text Message Toggle Error Snackbar",
                        "core_comm-pref_text-message-toggle-error-snackbar");

                    await _dialogService.DisplaySnackbarAsync(_localizationManager.GetValue("CommunicationPreferences_PaperlessOptions_ErrorSnack"), type: SnackbarType.Alert, action: () =>
                    {
                        LogAnalyticsEvent("Communication Preferences (Mobile) - Click - Text Message Toggle Error Snackbar Close",
                        "core_comm-pref_text-message-toggle-error-snackbar-close");
                    });

                    await Task.Delay(300);

                    // Flips the switch back to its value from before the tap.
                    TextMessageIsToggled = !TextMessageIsToggled;
                }
            }
        }

        [RelayCommand]
        private async Task SMSTermsOfUseLink()
        {
            string URL = "https://www.healthplan.example/sms-terms-of-use";

            // The browser opens before the click is logged, so an exception from OpenAsync means
            // the event is not logged.
            await _testableBrowser.OpenAsync(URL);

            LogAnalyticsEvent("Communication Preferences (Mobile) - Click - SMS Terms of Use Link",
                        "core_comm-pref_sms-terms-of-use-link");
        }

        [RelayCommand]
        private async Task SendSMS()
        {
            // Failures are logged and swallowed, so the command finishes normally; the stack trace
            // is used as the log message when one exists.
            try
            {
                LogAnalyticsEvent("Communication Preferences (Mobile) - Click - TXTMVP",
                    "core_comm-pref_txtmvp-click");

                // Sends the same two values that InitializeAsync formats into the disclaimer text.
                await _communicationService.SendSms("START", "555000");
            }
            catch (Exception ex)
            {
                _logger.LogError(ex, ex.StackTrace ?? ex.Message);
            }
        }

        /// <summary>
        /// Runs for both radio buttons, and only the one reporting checked saves after load. The
        /// previous-value pair holds the last accepted choice, so a failure restores both buttons
        /// together.
        /// </summary>
        [RelayCommand]
        private async Task OnRadioButtonChecked(bool isChecked)
        {
            try
            {
                // Reset to true in the finally block, so it ends true after every run, including
                // the early return and an exception.
                CommPrefIsLoaded = false;

                if (isChecked == true && IsInitialized == true)
                {
                    var updateModel = new UpdateProfileAndSettings();
                    // Paperless is chosen when both flags are set; when neither is set,
                    // PlanInfoAndDocs is left unset in the update.
                    if (PaperlessNotificationsIsToggled == true)
                    {
                        LogAnalyticsEvent(" Communication Preferences (Mobile) - Click - Paperless Plan Documents",
                            "core_comm-pref_paperless-plan-documents");

                        updateModel.PlanInfoAndDocs = PlanInfoType.Email;
                    }
                    else if (PaperMailIsToggled == true)
                    {
                        LogAnalyticsEvent("Communication Preferences (Mobile) - Click - Paper Plan Documents",
                            "core_comm-pref_paper-plan-documents");

                        updateModel.PlanInfoAndDocs = PlanInfoType.Mail;
                    }

                    if (await _profileAndSettingsService.UpdateProfileAndSettingsAsync(updateModel))
                    {
                        LogAnalyticsEvent("Communication Preferences (Mobile) - View - Plan Documents Success Snackbar",
                            "core_comm-pref_plan-documents-success-snackbar",
                            new Dictionary<string, string>
                        {
                            {
                                "Toggled",
                                PaperlessNotificationsIsToggled==true
                                ? "Paperless"
                                : "Paper"
                            },
                        });

                        await DisplaySuccessSnackbar();
                    }
                    else
                    {
                        LogAnalyticsEvent("Communication Preferences (Mobile) - View - Plan Documents Error Snackbar",
                            "core_comm-pref_plan-documents-error-snackbar");

                        await _dialogService.DisplaySnackbarAsync(_localizationManager.GetValue("CommunicationPreferences_PaperlessOptions_ErrorSnack"), type: SnackbarType.Alert, action: () =>
                        {
                            LogAnalyticsEvent("Communication Preferences (Mobile) - Click - Plan Documents Error Snackbar Close",
                            "core_comm-pref_plan-documents-error-snackbar-close");
                        });

                        await Task.Delay(300);

                        // Restores both radios to the last accepted choice, which the 300 ms pause
                        // holds back until after the snackbar call.
                        PaperMailIsToggled = _paperMailIsToggledPrevious;
                        PaperlessNotificationsIsToggled = _paperlessNotificationsIsToggledPrevious;

                        // Returns before the previous-value pair is overwritten, so the pair still
                        // holds the last accepted choice.
                        return;
                    }

                    // The save succeeded, so the current radios become the choice that later
                    // failures fall back to.
                    _paperMailIsToggledPrevious = PaperMailIsToggled;
                    _paperlessNotificationsIsToggledPrevious = PaperlessNotificationsIsToggled;
                }
            }
            finally
            {
                CommPrefIsLoaded = true;
            }
        }

        /// <summary>
        /// Handles a tap on the care management box; on success UpdatePaperlessOption also
        /// recomputes the master toggle.
        /// </summary>
        [RelayCommand]
        private async Task YourCareManagementOptionChecked()
        {
            // Boxes set while the page loads, or by the toggle while its saves run (boxes disabled), are not a tap.
            if (!IsInitialized || !AreBoxesEnabled)
                return;

            // The box still holds its value from before the tap, so a checked box logs Uncheck.
            LogAnalyticsEvent("Communication Preferences (Mobile) - Click - Your Care Management Checkbox",
                "core_comm-pref_your-care-management-checkbox",
                new Dictionary<string, string>
                    {
                                    {
                                        "Checkbox", YourCareManagementIsChecked ? "Uncheck" : "Check"
                                    },
                    });

            // The target follows the pre-tap state: a checked box is being unchecked and saves
            // Mail, and an unchecked one saves Email. This matches how SetMarketingPreferences
            // reads Email as checked.
            var option = YourCareManagementIsChecked == true ? "Mail" : "Email";
            // The box is flipped before saving, so the toggle recomputed in UpdatePaperlessOption
            // sees the new state; for example, unchecking the only checked box turns the toggle
            // off.
            YourCareManagementIsChecked = !YourCareManagementIsChecked;

            if (!await UpdatePaperlessOption(new UpdateProfileAndSettings
            {
                CareManagementMoC = new List<string> { option },
            }))
            {
                // Failed save: the box flips back to its pre-tap value. The toggle was not
                // recomputed, so it still matches.
                YourCareManagementIsChecked = !YourCareManagementIsChecked;
            }
        }

        /// <summary>
        /// Same flow as YourCareManagementOptionChecked, for the education and resources category.
        /// </summary>
        [RelayCommand]
        private async Task EducationResourcesOptionChecked()
        {
            // Boxes set while the page loads, or by the toggle while its saves run (boxes disabled), are not a tap.
            if (!IsInitialized || !AreBoxesEnabled)
                return;

            LogAnalyticsEvent("Communication Preferences (Mobile) - Click - Education & Resources Checkbox",
                "core_comm-pref_education-and-resources-checkbox",
                new Dictionary<string, string>
                    {
                                    {
                                        "Checkbox", EducationResourcesIsChecked ? "Uncheck" : "Check"
                                    },
                    });

            var option = EducationResourcesIsChecked == true ? "Mail" : "Email";
            EducationResourcesIsChecked = !EducationResourcesIsChecked;

            if (!await UpdatePaperlessOption(new UpdateProfileAndSettings
            {
                EducationAndResourcesMoC = new List<string> { option },
            }))
            {
                EducationResourcesIsChecked = !EducationResourcesIsChecked;
            }
        }

        /// <summary>
        /// Same flow as YourCareManagementOptionChecked, for the events and promotions category.
        /// </summary>
        [RelayCommand]
        private async Task EventsPromotionsOptionChecked()
        {
            // Boxes set while the page loads, or by the toggle while its saves run (boxes disabled), are not a tap.
            if (!IsInitialized || !AreBoxesEnabled)
                return;

            LogAnalyticsEvent("Communication Preferences (Mobile) - Click - Events & Promotions Checkbox",
                "core_comm-pref_events-and-promotions-checkbox",
                new Dictionary<string, string>
                    {
                                    {
                                        "Checkbox", EventsPromotionsIsChecked ? "Uncheck" : "Check"
                                    },
                    });

            var option = EventsPromotionsIsChecked == true ? "Mail" : "Email";
            EventsPromotionsIsChecked = !EventsPromotionsIsChecked;

            if (!await UpdatePaperlessOption(new UpdateProfileAndSettings
            {
                EventsAndPromotionsMoC = new List<string> { option },
            }))
            {
                EventsPromotionsIsChecked = !EventsPromotionsIsChecked;
            }
        }

        /// <summary>
        /// Same flow as YourCareManagementOptionChecked; the update goes into ProviderFeedbackMoC.
        /// </summary>
        [RelayCommand]
        private async Task ProvideFeedbackOptionChecked()
        {
            // Boxes set while the page loads, or by the toggle while its saves run (boxes disabled), are not a tap.
            if (!IsInitialized || !AreBoxesEnabled)
                return;

            LogAnalyticsEvent("Communication Preferences (Mobile) - Click - Provide Feedback Checkbox",
                "core_comm-pref_provide-feedback-checkbox",
                new Dictionary<string, string>
                    {
                                    {
                                        "Checkbox", ProvideFeedbackIsChecked ? "Uncheck" : "Check"
                                    },
                    });

            var option = ProvideFeedbackIsChecked == true ? "Mail" : "Email";
            ProvideFeedbackIsChecked = !ProvideFeedbackIsChecked;

            if (!await UpdatePaperlessOption(new UpdateProfileAndSettings
            {
                ProviderFeedbackMoC = new List<string> { option },
            }))
            {
                ProvideFeedbackIsChecked = !ProvideFeedbackIsChecked;
            }
        }

        /// <summary>
        /// Goes to the same phone page as UpdatePhoneNumber and differs only in the analytics event
        /// it logs.
        /// </summary>
        [RelayCommand]
        private async Task ProvidePhoneNumber()
        {
            LogAnalyticsEvent("Communication Preferences (Mobile) - Click - Provide Mobile Phone Number",
                "core_comm-pref_provide-mobile-phone-number");

            await GoToAsync("UpdatePhoneNumbersPage");
        }

        [RelayCommand]
        private async Task GoToUpdateEmailPage()
        {
            LogAnalyticsEvent("Communication Preferences (Mobile) - Click - Communication Email",
                "core_comm-pref_communication-email-click");

            // Passes the current communication email, or an empty string when the profile or
            // contact information is missing, under the UpdateEmailAddress key.
            var queryParameters = new ShellNavigationQueryParameters
            {
                { "UpdateEmailAddress", ProfileAndSettings?.ContactInformation?.CommunicationEmail ?? string.Empty }
            };

            await GoToAsync("UpdateEmailPage", queryParameters);
        }

        [RelayCommand]
        private async Task UpdatePhoneNumber()
        {
            LogAnalyticsEvent("Communication Preferences (Mobile) - Click - Update Mobile Phone Number",
                "core_comm-pref_update-mobile-phone-number");

            await GoToAsync("UpdatePhoneNumbersPage");
        }

        /// <summary>
        /// IsLoading is raised before the base call and cleared in InitializeAsync's finally block.
        /// </summary>
        public override void OnViewAppearing()
        {
            IsLoading = true;
            base.OnViewAppearing();
        }

        /// <summary>
        /// Loads the profile and derives every bindable flag from it. The finally block opens the
        /// expander, clears IsLoading and enables the boxes even if loading throws.
        /// </summary>
        public override async Task InitializeAsync()
        {
            try
            {
                var profileAndSettingsResult = await _profileAndSettingsService.GetProfileAndSettingsAsync();
                // A null result or a null value becomes an empty profile, so the setters below
                // read nulls through their ?. chains and leave every flag off.
                ProfileAndSettings = profileAndSettingsResult?.Value ?? new ProfileAndSettings();

                // Status 500 shows the API error state and 404 shows the account-not-ready state;
                // other statuses and successful loads set neither.
                if (profileAndSettingsResult?.ApiException?.StatusCode == 500)
                {
                    ShowApiError = true;
                }
                else if (profileAndSettingsResult?.ApiException?.StatusCode == 404)
                {
                    AccountNotReady = true;
                }

                // SetMarketingPreferences must run before SetupToggles, because SetupToggles ends
                // by computing the master toggle from the boxes.
                SetMarketingPreferences();
                SetPhoneNumber();
                SetupToggles();

                // A delegate is passed rather than a fixed string, with START and the number that
                // SendSMS also uses as format arguments.
                DisclaimerBodyLine2 = new LocalizedString(() => _localizationManager.GetValue("CommunicationPreferences_TextMessage_Disclaimer_Body_Line2", "START", "555000"));
            }
            finally
            {
                // AreBoxesEnabled turns true only here, after the load has set the boxes, so those
                // assignments are not handled as taps.
                IsExpanderOpen = true;
                IsLoading = false;
                AreBoxesEnabled = true;
            }
        }

        /// <summary>
        /// Logs the account-ready screen view each time it is called, whatever the value, then
        /// defers to the base.
        /// </summary>
        protected override void AccountNotReadyChanged(bool value)
        {
            LogAnalyticsEvent("Global (Mobile) - View - Getting Account Ready Screen",
                "core_error_getting-account-ready",
                new Dictionary<string, string>
                    {
                                        {
                                            "key_PageType", "Communication Preferences"
                                        },
                    });

            base.AccountNotReadyChanged(value);
        }

        /// <summary>
        /// Only the first method of contact in each list counts, compared case-sensitively: for
        /// example, ["Mail","Email"] or ["email"] leaves the box unchecked, and ["Email"] checks
        /// it.
        /// </summary>
        private void SetMarketingPreferences()
        {
            // toggles in My Choices section
            YourCareManagementIsChecked = string.Equals(ProfileAndSettings?.CommunicationPreferences?.UpdatesAndInsights?.CareManagementMoC?.FirstOrDefault(), "Email", StringComparison.Ordinal);
            EducationResourcesIsChecked = string.Equals(ProfileAndSettings?.CommunicationPreferences?.UpdatesAndInsights?.EducationAndResourcesMoC?.FirstOrDefault(), "Email", StringComparison.Ordinal);
            EventsPromotionsIsChecked = string.Equals(ProfileAndSettings?.CommunicationPreferences?.UpdatesAndInsights?.EventsAndPromotionsMoC?.FirstOrDefault(), "Email", StringComparison.Ordinal);
            ProvideFeedbackIsChecked = string.Equals(ProfileAndSettings?.CommunicationPreferences?.UpdatesAndInsights?.ProviderFeedbackMoC?.FirstOrDefault(), "Email", StringComparison.Ordinal);
        }

        /// <summary>
        /// Sends one category's update and returns the service result, which the box commands use
        /// to decide whether to revert. On success it also recomputes the master toggle.
        /// </summary>
        private async Task<bool> UpdatePaperlessOption(UpdateProfileAndSettings updateModel)
        {
            var result = await _profileAndSettingsService.UpdateProfileAndSettingsAsync(updateModel);

            if (result)
            {
                LogAnalyticsEvent("Communication Preferences (Mobile) - View - Updates and Insights Sub Categories Success Snackbar",
                    "core_comm-pref_updates-and-insights-sub-categories-success-snackbar",
                    new Dictionary<string, string>
                         {
                            {
                                "Checkbox", result ? "Check" : "Uncheck"
                            },
                          });
                await DisplaySuccessSnackbar();
                SetMemberUpdatesInsightsIsToggled();
            }
            else
            {
                LogAnalyticsEvent("Communication Preferences (Mobile) - View - Updates and Insights Sub Categories Error Snackbar",
                    "core_comm-pref_updates-and-insights-sub-categories-error-snackbar");

                await _dialogService.DisplaySnackbarAsync(_localizationManager.GetValue("CommunicationPreferences_PaperlessOptions_ErrorSnack"), type: SnackbarType.Alert, action: () =>
                {
                    LogAnalyticsEvent("Communication Preferences (Mobile) - Click - Updates and Insights Sub Categories Error Snackbar Close",
                        "core_comm-pref_updates-and-insights-sub-categories-error-snackbar-close");
                });
            }

            return result;
        }

        /// <summary>
        /// Brings all four boxes to the toggle's state and sends one request for each box that
        /// differs. For example, toggling on with [care=true, education=false, events=false,
        /// feedback=true] sends Email for education and events; if events fails, the partial
        /// snackbar shows and events goes back to false. Reached from the toggle command, at least
        /// one box differs, so the task map is not empty there.
        /// </summary>
        private async Task UpdateCheckedBoxesAsync(bool isToggled)
        {
            // Disables the boxes so that the assignments below are not taken as taps by the box
            // commands.
            AreBoxesEnabled = false;

            // Dictionary to track which updates are needed
            Dictionary<string, Task<bool>> tasks = new();

            // Email when the toggle is turned on and Mail when it is turned off, the same mapping
            // the box commands use.
            var option = isToggled ? "Email" : "Mail";

            // Only update options that don’t match the toggle state
            if (YourCareManagementIsChecked != isToggled)
            {
                // The request is stored without awaiting it, so all the needed saves run
                // concurrently.
                tasks[YourCareManagementKey] = _profileAndSettingsService.UpdateProfileAndSettingsAsync(new UpdateProfileAndSettings
                {
                    CareManagementMoC = new List<string> { option }
                });
            }

            if (EducationResourcesIsChecked != isToggled)
            {
                tasks[EducationResourcesKey] = _profileAndSettingsService.UpdateProfileAndSettingsAsync(new UpdateProfileAndSettings
                {
                    EducationAndResourcesMoC = new List<string> { option }
                });
            }

            if (EventsPromotionsIsChecked != isToggled)
            {
                tasks[EventsPromotionsKey] = _profileAndSettingsService.UpdateProfileAndSettingsAsync(new UpdateProfileAndSettings
                {
                    EventsAndPromotionsMoC = new List<string> { option }
                });
            }

            if (ProvideFeedbackIsChecked != isToggled)
            {
                tasks[ProvideFeedbackKey] = _profileAndSettingsService.UpdateProfileAndSettingsAsync(new UpdateProfileAndSettings
                {
                    ProviderFeedbackMoC = new List<string> { option }
                });
            }

            // Immediately update UI state
            EventsPromotionsIsChecked = ProvideFeedbackIsChecked = isToggled;
            // All four boxes change before the saves finish, so the UI shows the new state at
            // once; failed categories are reverted below.
            EducationResourcesIsChecked = YourCareManagementIsChecked = isToggled;

            // If no updates are needed, exit early
            if (tasks.Count == 0)
                return;

            // Await all necessary tasks
            await Task.WhenAll(tasks.Values);

            // Reading Result does not block here, because WhenAll has already completed every
            // task.
            int successCount = tasks.Count(t => t.Value.Result);

            // All succeeded shows the success snackbar, none succeeded shows the bulk error, and a
            // mix shows the partial-success snackbar.
            if (successCount == tasks.Count)
            {
                LogAnalyticsEvent("Communication Preferences (Mobile) - View - Updates and Insights Toggle Success Snackbar",
"core_comm-pref_updates-and-insights-toggle-success-snackbar",
new Dictionary<string, string>
{
     { "Toggle", isToggled==true ? "On" : "Off" },
});

                await DisplaySuccessSnackbar();
            }
            else if (successCount == 0)
            {
                LogAnalyticsEvent("Communication Preferences (Mobile) - View - Updates and Insights Toggle Error Snackbar",
                    "core_comm-pref_updates-and-insights-toggle-error-snackbar");

                await _dialogService.DisplaySnackbarAsync(_localizationManager.GetValue("CommunicationPreferences_PaperlessOptions_BulkErrorSnack"), type: SnackbarType.Alert, action: () =>
                {
                    LogAnalyticsEvent("Communication Preferences (Mobile) - Click - Updates and Insights Toggle Error Snackbar Close",
                        "core_comm-pref_updates-and-insights-toggle-error-snackbar-close");
                });
            }
            else
            {
                await DisplayPartialSuccessSnackbar();
            }

            // Revert only failed updates
            if (tasks.ContainsKey(YourCareManagementKey) && !tasks[YourCareManagementKey].Result)
                YourCareManagementIsChecked = !isToggled;

            // Like the care management check above, each failed category goes back to !isToggled.
            // That is its value before the call, since only boxes that differed got a request.
            if (tasks.ContainsKey(EducationResourcesKey) && !tasks[EducationResourcesKey].Result)
                EducationResourcesIsChecked = !isToggled;

            if (tasks.ContainsKey(EventsPromotionsKey) && !tasks[EventsPromotionsKey].Result)
                EventsPromotionsIsChecked = !isToggled;

            if (tasks.ContainsKey(ProvideFeedbackKey) && !tasks[ProvideFeedbackKey].Result)
                ProvideFeedbackIsChecked = !isToggled;

            // Re-enabled only after the reverts, so those assignments are not handled as taps
            // either.
            AreBoxesEnabled = true;
        }

        /// <summary>
        /// Sets the radios and the text switch from the profile, records the radios as the last
        /// accepted choice, and derives the master toggle.
        /// </summary>
        private void SetupToggles()
        {
            var planInformationAndDocs = ProfileAndSettings?.CommunicationPreferences?.PlanInformationAndDocs;

            // Case-insensitive match against the enum names: for example, "email" sets paperless.
            // A null or unknown value leaves both radios off.
            PaperlessNotificationsIsToggled = string.Equals(planInformationAndDocs, PlanInfoType.Email.ToString(), StringComparison.OrdinalIgnoreCase);
            PaperMailIsToggled = string.Equals(planInformationAndDocs, PlanInfoType.Mail.ToString(), StringComparison.OrdinalIgnoreCase);

            var smsConsentStatus = ProfileAndSettings?.CommunicationPreferences?.SmsConsent?.SmsConsentStatus;

            // A carrier opt-out still shows the switch as on; only OptedIn and OptedOutCarrier
            // turn it on.
            TextMessageIsToggled = smsConsentStatus == SmsConsentStatus.OptedIn || smsConsentStatus == SmsConsentStatus.OptedOutCarrier;

            // Seeds the fallback pair that OnRadioButtonChecked restores when a save fails.
            _paperlessNotificationsIsToggledPrevious = PaperlessNotificationsIsToggled;
            _paperMailIsToggledPrevious = PaperMailIsToggled;

            SetMemberUpdatesInsightsIsToggled();
        }

        /// <summary>
        /// True when at least one of the four boxes is checked; for example, all four false gives
        /// false.
        /// </summary>
        private void SetMemberUpdatesInsightsIsToggled()
        {
            MemberUpdatesInsightsIsToggled = YourCareManagementIsChecked
                || EducationResourcesIsChecked
                || EventsPromotionsIsChecked
                || ProvideFeedbackIsChecked;
        }

        /// <summary>
        /// Picks the primary phone if it is a mobile with a number, otherwise the secondary phone
        /// under the same test, otherwise an empty string.
        /// </summary>
        private void SetPhoneNumber()
        {
            // Cleared first, so a reload whose profile has no mobile number does not keep an older
            // value.
            DynamicsPhone = string.Empty;

            var primaryPhone = ProfileAndSettings?.ContactInformation?.PrimaryPhone;
            var SecondaryPhone = ProfileAndSettings?.ContactInformation?.SecondaryPhone;

            // PhoneType is compared to the enum name with ==, which is case-sensitive.
            if (primaryPhone?.PhoneType == PortalPhoneType.Mobile.ToString() && !string.IsNullOrEmpty(primaryPhone.PhoneNumber))
            {
                DynamicsPhone = primaryPhone.PhoneNumber;
            }
            else if (SecondaryPhone?.PhoneType == PortalPhoneType.Mobile.ToString() && !string.IsNullOrEmpty(SecondaryPhone.PhoneNumber))
            {
                DynamicsPhone = SecondaryPhone.PhoneNumber;
            }
        }

        /// <summary>
        /// Shows the shared success text as a default snackbar with no close action.
        /// </summary>
        private async Task DisplaySuccessSnackbar()
        {
            await _dialogService.DisplaySnackbarAsync(_localizationManager.GetValue("Profile_UpdateAddressPage_SuccessSnackText"), type: SnackbarType.Default);
        }

        private async Task DisplayErrorSnackbar()
        {
            await _dialogService.DisplaySnackbarAsync(_localizationManager.GetValue("Profile_UpdateAddressPage_ErrorSnackText"), type: SnackbarType.Alert);
        }

        /// <summary>
        /// Logs the same error event and shows the same bulk error text as the all-failed case in
        /// UpdateCheckedBoxesAsync.
        /// </summary>
        private async Task DisplayPartialSuccessSnackbar()
        {
            LogAnalyticsEvent("Communication Preferences (Mobile) - View - Updates and Insights Toggle Error Snackbar",
                "core_comm-pref_updates-and-insights-toggle-error-snackbar");

            await _dialogService.DisplaySnackbarAsync(_localizationManager.GetValue("CommunicationPreferences_PaperlessOptions_BulkErrorSnack"), type: SnackbarType.Alert, action: () =>
            {
                LogAnalyticsEvent("Communication Preferences (Mobile) - Click - Updates and Insights Toggle Error Snackbar Close",
                "core_comm-pref_updates-and-insights-toggle-error-snackbar-close");
            });
        }

        #region Analytics

        /// <summary>
        /// Runs the base page-view logging first, then adds this page's own event.
        /// </summary>
        protected override void LogPageViewAnalyticsEvent()
        {
            base.LogPageViewAnalyticsEvent();

            LogAnalyticsEvent("Profile&Settings (Mobile) - View - Communication Preferences Page",
                "core_profile-settings_comm-pref-view");
        }

        /// <summary>
        /// Replaces the base logging instead of calling it, so only this page's back-arrow event is
        /// logged.
        /// </summary>
        protected override void LogBackButtonAnalyticsEvent()
        {
            LogAnalyticsEvent("Profile&Settings (Mobile) - Click - Communication Preferences Back Arrow",
                "core_profile-settings_comm-pref-back-arrow");
        }

        #endregion
    }
}
