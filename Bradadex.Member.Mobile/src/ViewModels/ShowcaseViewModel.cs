/*
 * Backs a demo page that exercises the app's shared controls and services: date pickers, combo
 * boxes, tooltips, snackbars, popups, a loading overlay, Medicaid recertification reminders, PDF
 * download and viewing, app review and notification permission. The constructor fills each demo
 * collection and selection with fixed sample data, stores the injected services, and reads the
 * preview-API flag from preferences. Most commands are thin relays that pass a fixed message or
 * today's date to a service and then show the outcome in a snackbar. InitializeAsync is the one
 * step that queries account state. The debug switches write straight to device preferences, so
 * their values outlast the page.
 */
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using Microsoft.Maui.Devices;
using Microsoft.Maui.Storage;
using Bradadex.Member.Mobile.Services;
using Bradadex.Member.Mobile.Services.Authentication;
using Bradadex.Member.Mobile.Services.Abstractions.ServiceModels.Authentication;
using Bradadex.Member.Mobile.Models;
using Bradadex.Member.Mobile.Resources.Strings;
using Bradadex.Member.Mobile.Resources.Strings.Claims;
using Bradadex.Member.Mobile.Services.Dialogs;
using Bradadex.Member.Mobile.Services.Files;
using Bradadex.Member.Mobile.Services.MedicaidRecertReminders;
using Bradadex.Member.Mobile.Services.Permission;
using Bradadex.Member.Mobile.Services.Permission.Notification;
using System.Collections.ObjectModel;
using System.Diagnostics.CodeAnalysis;
using Bradadex.Member.Mobile.Models.Observables;
using System.Globalization;
using Bradadex.Member.Mobile.Services.AppStore;
using FileResult = Bradadex.Member.Mobile.Services.Files.FileResult;

namespace Bradadex.Member.Mobile.ViewModels
{
    public partial class ShowcaseViewModel : ViewModelBase
    {
        /// <summary>
        /// Computed from the localization manager, so no property-changed event is raised for it on
        /// its own. ToggleCurrentCulture raises that event by hand after switching cultures.
        /// </summary>
        public string CurrentCultureName => _localizationManager.CurrentCulture.Name;

        /// <summary>
        /// Supplies both the account lookup used by InitializeAsync and the rebuild triggered by
        /// the MFA switch.
        /// </summary>
        private readonly IB2CAuthenticationServiceWrapper _b2CAuthenticationServiceWrapper;
        private readonly IDialogService _dialogService;
        private readonly IFileDirectoryService _fileDirectoryService;
        private readonly ILocalizationManager _localizationManager;
        private readonly IMedicaidRecertRemindersDialogService _medicaidRecertRemindersDialogService;
        private readonly IAppReviewService _appReviewService;
        /// <summary>
        /// Device key-value storage. It holds the two debug flags under fixed string keys, and each
        /// key is used for both reading and writing.
        /// </summary>
        private readonly IPreferences _preferences;
        private readonly IPermissionService _permissionService;
        private readonly INavigationService _navigationService;

        /// <summary>
        /// Only the base class receives the communication service and logger, so this class keeps
        /// no field of its own for them.
        /// </summary>
        public ShowcaseViewModel(
            B2CConstantsModel b2CConstants,
            IB2CAuthenticationServiceWrapper b2CAuthenticationServiceWrapper,
            ICommunicationService communicationService,
            IDialogService dialogService,
            INavigationService navigationService,
            IFileDirectoryService fileDirectoryService,
            ITestableLogger<ShowcaseViewModel> logger,
            ILocalizationManager localizationManager,
            IMedicaidRecertRemindersDialogService medicaidRecertRemindersDialogService,
            IAppReviewService appReviewService,
            IPreferences preferences,
            IPermissionService permissionService) : base(
            communicationService: communicationService,
            navigationService: navigationService,
            logger: logger)
        {
            // The default filter window ends at the moment the page is built and begins three
            // months earlier.
            StartDate = DateTime.Now.AddMonths(-3);
            EndDate = DateTime.Now;
            // Both minimums sit three years back, so the pickers cannot go earlier than that.
            MinStartDate = DateTime.Now.AddYears(-3);
            MinEndDate = DateTime.Now.AddYears(-3);
            // Five sample rows that differ only by Id (11 to 15) and Name. The first row, Id 11,
            // becomes the initial selection.
            DemoComboBoxModelItems = new ObservableCollection<DemoComboBoxModel>()
            {
               new DemoComboBoxModel { Date = "10/12/2023", Id = 11, Name = "Test 1"},
               new DemoComboBoxModel { Date = "10/12/2023", Id = 12, Name = "Test 2"},
               new DemoComboBoxModel { Date = "10/12/2023", Id = 13, Name = "Test 3"},
               new DemoComboBoxModel { Date = "10/12/2023", Id = 14, Name = "Test 4"},
               new DemoComboBoxModel { Date = "10/12/2023", Id = 15, Name = "Test 5"}
            };
            SelectedData = DemoComboBoxModelItems.First();

            // Sample household used by the member selector. The ages mix adults and minors, and
            // the subscriber flags are mixed as well.
            DemoMemberModelItems = new ObservableCollection<Models.Member>()
            {
               new Models.Member { Age = 30, IsSubscriber = true, FirstName = "Alice"},
               new Models.Member { Age = 22, IsSubscriber = false, FirstName = "Bob"},
               new Models.Member { Age = 8, IsSubscriber = false, FirstName = "Carol"},
               new Models.Member { Age = 15, IsSubscriber = true, FirstName = "Dave"},
               new Models.Member { Age = 15, IsSubscriber = false, FirstName = "Erin"},
            };
            // The selection needs an item from this collection so the bound picker can show it;
            // First would throw if the list were empty.
            SelectedMember = DemoMemberModelItems.First();

            // Vendor initialization
            Vendor = new VendorModel()
            {
                ImageName = "aptihealth_logo",
                VendorName = "aptihealth",
                VisitCost = new LocalizedString(nameof(MainResources.VirtualCare_PerVisit), "$0-$145"),
                WaitTime = new LocalizedString(nameof(MainResources.VirtualCare_Card_ResponseTime_30Days)),
                Description = new LocalizedString(nameof(MainResources.VirtualCare_Aptihealth_Description)),
                Attributes = [new LocalizedString(nameof(MainResources.VirtualCare_Attributes_Ages5Up)),
                    new LocalizedString(nameof(MainResources.VirtualCare_Attributes_Multilingual)),
                    new LocalizedString(nameof(MainResources.VirtualCare_Attributes_GroupTherapy)),
                    new LocalizedString(nameof(MainResources.VirtualCare_Attributes_InAppMessaging))
                ]
            };

            // Runs before the service fields below are assigned, so SetupBenefitsDropdown must
            // touch only the observable properties it sets.
            SetupBenefitsDropdown();

            _b2CAuthenticationServiceWrapper = b2CAuthenticationServiceWrapper;
            _dialogService = dialogService;
            _fileDirectoryService = fileDirectoryService;
            _medicaidRecertRemindersDialogService = medicaidRecertRemindersDialogService;
            _appReviewService = appReviewService;
            _localizationManager = localizationManager;
            _preferences = preferences;
            _permissionService = permissionService;
            _navigationService = navigationService;

            B2CConstants = b2CConstants;

            // The key must match the one written by UsePreviewApiChanged. If the preference has
            // never been written, the flag starts as false.
            UsePreviewApi = _preferences.Get("DebugUseMemberPortalApiPreviewPreference", default(bool));
        }

        [ObservableProperty]
        private B2CConstantsModel _b2CConstants;

        [ObservableProperty]
        private VendorModel _vendor;

        [ObservableProperty]
        private bool _usePreviewApi;

        /// <summary>
        /// Writes the switch value without reassigning UsePreviewApi, so the stored value and the
        /// bound property stay in step only through the binding that invoked this command.
        /// </summary>
        [RelayCommand]
        private void UsePreviewApiChanged(bool usePreviewApi)
        {
            _preferences?.Set("DebugUseMemberPortalApiPreviewPreference", usePreviewApi);
        }

        [ObservableProperty]
        private bool _isOnboardingEnabled;

        /// <summary>
        /// Unlike the preview switch, this flag is not read back from preferences in the
        /// constructor. It starts false and changes only through this command.
        /// </summary>
        [RelayCommand]
        private void OnboardingChanged(bool isEnabled)
        {
            IsOnboardingEnabled = isEnabled;
            _preferences?.Set("DebugOnboardingEnabledPreference", isEnabled);
        }

        [RelayCommand]
        private async Task BradadexButtonTapped(string text)
        {
            await _dialogService.DisplaySnackbarAsync(text);
        }

        [RelayCommand]
        private void ToggleCurrentCulture()
        {
            // Only "en-US" maps to Spanish. Any other culture, including "es-US", maps back to
            // "en-US", so repeated taps alternate between the two.
            _localizationManager.CurrentCulture = _localizationManager.CurrentCulture.Name == "en-US" ? new CultureInfo("es-US") : new CultureInfo("en-US");
            OnPropertyChanged(nameof(CurrentCultureName));
        }

        [ObservableProperty]
        private bool _isFirstToolTipVisible;


        [ObservableProperty]
        private bool _isSecondToolTipVisible;

        /// <summary>
        /// The command parameter is ignored. Each tap simply inverts the first tooltip's
        /// visibility.
        /// </summary>
        [RelayCommand]
        private void Chip1(object data)
        {
            IsFirstToolTipVisible = !IsFirstToolTipVisible;
        }

        /// <summary>
        /// Same toggle as Chip1, applied to the second tooltip.
        /// </summary>
        [RelayCommand]
        private void Chip2(object data)
        {
            IsSecondToolTipVisible = !IsSecondToolTipVisible;
        }

        /// <summary>
        /// The switch value is ignored, and every change rebuilds the authentication client
        /// whatever state the switch is in.
        /// </summary>
        [RelayCommand]
        private void MFAChanged(object data)
        {
            _b2CAuthenticationServiceWrapper.RebuildPCA();
        }

        #region DATE PICKERS
        [ObservableProperty]
        private ObservableCollection<DemoComboBoxModel> _demoComboBoxModelItems;

        [ObservableProperty]
        private DemoComboBoxModel _selectedData;

        [ObservableProperty]
        private ObservableCollection<Models.Member> demoMemberModelItems;

        [ObservableProperty]
        private Models.Member _selectedMember;

        [ObservableProperty]
        private DateTime _startDate;

        /// <summary>
        /// Raised by StartDatePickerVisible. No code here sets it back to false.
        /// </summary>
        [ObservableProperty]
        private bool _showStartDatePicker;

        [ObservableProperty]
        private DateTime _endDate;

        [ObservableProperty]
        private bool _showEndDatePicker;

        [ObservableProperty]
        private DateTime _minEndDate;

        [ObservableProperty]
        private DateTime _minStartDate;

        [ObservableProperty]
        private DateTime _maxStartDate;

        [ObservableProperty]
        private DateTime _maxEndDate;

        /// <summary>
        /// Names the date picker popups for screen readers.
        /// </summary>
        public string StartDateAccessibleName => ClaimsResources.Claims_FilterPage_StartDateHeader;

        /// <summary>
        /// The end picker's counterpart, taken from the same claims filter resources.
        /// </summary>
        public string EndDateAccessibleName => ClaimsResources.Claims_FilterPage_EndDateHeader;

        #endregion

        /// <summary>
        /// True once a signed-in account is found; the page only runs account actions then.
        /// </summary>
        [ObservableProperty]
        private bool _isMemberAuthorized;

        public override async Task InitializeAsync()
        {
            // Any non-null result counts as authorized, regardless of what the returned accounts
            // object contains.
            IsMemberAuthorized = await _b2CAuthenticationServiceWrapper.GetAccountsAsync() != null;
        }

        /// <summary>
        /// Confirms the address picked on the address page with a snackbar.
        /// </summary>
        public async Task AddressSelectedAsync(Address address)
        {
            // Null-conditional access keeps a null address from throwing. In that case the
            // snackbar shows only the separators ", ,  ".
            await _dialogService.DisplaySnackbarAsync($"{address?.Line1}, {address?.City}, {address?.State} {address?.ZipCode}");
        }

        [ObservableProperty]
        private bool _showMealBenefitTooltip;

        [ObservableProperty]
        private bool _showMealBenefitMainTooltip;

        /// <summary>
        /// The tooltip commands pass the name of the meal tooltip property they toggle.
        /// </summary>
        private void SetMealTooltip(string tooltipId, bool isShown)
        {
            // Ids are compared against the generated property names. An id matching neither
            // property is ignored, so both tooltips stay as they were.
            if (tooltipId == nameof(ShowMealBenefitTooltip))
            {
                ShowMealBenefitTooltip = isShown;
            }
            else if (tooltipId == nameof(ShowMealBenefitMainTooltip))
            {
                ShowMealBenefitMainTooltip = isShown;
            }
        }

        [ObservableProperty]
        private Models.Member _benefitsMember;

        [ObservableProperty]
        private ObservableCollection<Models.Member> _benefitsMemberModelItems = [];

        [ObservableProperty]
        private ObservableCollection<CostShare> _costShares = [];

        /// <summary>
        /// Builds three sample members whose first names mark the case each one demonstrates. Only
        /// the second member's plan carries a Bcat value; the other plans set just the product
        /// category. It also builds four sample cost-share rows, and it ends by selecting the first
        /// member.
        /// </summary>
        public void SetupBenefitsDropdown()
        {
            BenefitsMemberModelItems = new ObservableCollection<Member.Mobile.Models.Member>()
            {
                new Member.Mobile.Models.Member { FirstName = "Default",
                                                  LastName = "Member",
                                                  FamilyRole = "Subscriber",
                                                  BirthDate = "02/02/2002",
                                                  MemberId = "987654321",
                                                  IsSubscriber = false,
                                                  Plans = new List<Member.Mobile.Models.MemberPlan> { new Member.Mobile.Models.MemberPlan { ProductCatDesc = "Medical" } }
                },

                new Member.Mobile.Models.Member { FirstName = "Medicare",
                                                  LastName = "Member",
                                                  FamilyRole = "Spouse",
                                                  BirthDate = "02/02/2002",
                                                  MemberId = "987654321",
                                                  IsSubscriber = true,
                                                  Plans = new List<Member.Mobile.Models.MemberPlan> { new Member.Mobile.Models.MemberPlan { ProductCatDesc = "Medical", Bcat = "M012345" } }
                },

                new Member.Mobile.Models.Member { FirstName = "DSNP",
                                                  LastName = "Member",
                                                  FamilyRole = "Dependent",
                                                  BirthDate = "02/02/2002",
                                                  MemberId = "987654321",
                                                  IsSubscriber = true,
                                                  Plans = new List<Member.Mobile.Models.MemberPlan> { new Member.Mobile.Models.MemberPlan { ProductCatDesc = "Medical" } }
                }

            };

            // Each row pairs a localized service type with in-network and out-of-network amounts,
            // given either as flat dollar copays or as percentages.
            CostShares = new ObservableCollection<CostShare>()
            {
                new CostShare() { Type = new LocalizedString(nameof(MainResources.BenefitsAndCoverage_PrimaryCare)), InNetworkCost = "$10", OutOfNetworkCost = "$20" },
                new CostShare() { Type = new LocalizedString(nameof(MainResources.BenefitsAndCoverage_Specialist)), InNetworkCost = "$20", OutOfNetworkCost = "$50" },
                new CostShare() { Type = new LocalizedString(nameof(MainResources.BenefitsAndCoverage_EmergencyRoom)), InNetworkCost = "20%", OutOfNetworkCost = "40%" },
                new CostShare() { Type = new LocalizedString(nameof(MainResources.BenefitsAndCoverage_UrgentCare)), InNetworkCost = "10%", OutOfNetworkCost = "25%" }
            };

            // Preselects the "Default" member so the dropdown never opens with nothing selected.
            BenefitsMember = BenefitsMemberModelItems.First();

        }

        #region DATE PICKER COMMANDS
        [RelayCommand]
        private void StartDatePickerVisible(object data)
        {
            ShowStartDatePicker = true;
        }

        [RelayCommand]
        private void EndDatePickerVisible(object data)
        {
            ShowEndDatePicker = true;
        }

        /// <summary>
        /// Validates after the binding has already stored the new StartDate. The alert only reports
        /// the problem, and the date itself is left as picked.
        /// </summary>
        [RelayCommand]
        private void StartDateChanged(object data)
        {
            // The comparison is strict, so a start date equal to the end date passes.
            if (StartDate > EndDate)
            {
                Shell.Current.CurrentPage.DisplayAlert("Error", "Start Date cannot be after End Date", "ok");
            }
            return;
        }

        [RelayCommand]
        private void EndDateChanged(object data)
        {
            // Mirrors StartDateChanged from the end-date side. Equal dates do not trigger the
            // alert.
            if (EndDate < StartDate)
            {
                Shell.Current.CurrentPage.DisplayAlert("Error", "End Date cannot be before Start Date", "ok");
            }
            return;
        }
        #endregion

        /// <summary>
        /// Downloads a sample pdf and saves to the phones documents folder, then navigates to PDF viewer
        /// </summary>
        [RelayCommand]
        private async Task ViewSamplePdf()
        {
            HttpClient client = new HttpClient();
            // GetByteArrayAsync throws on a network error or a non-success status. That exception
            // is caught here and reported with the same snackbar as a failed save.
            byte[] dataArray;
            try
            {
                dataArray = await client.GetByteArrayAsync("https://www.adobe.com/support/products/enterprise/knowledgecenter/media/c4611_sample_explain.pdf");
            }
            catch (HttpRequestException)
            {
                await _dialogService.DisplaySnackbarAsync("Failed to download sample pdf file. Please retry.", SnackbarType.Alert);
                return;
            }
            // The fixed file name means each run saves over the same file in the documents
            // directory.
            FileResult result = await _fileDirectoryService.SaveFileAsync("sample.pdf", dataArray, FileDirectory.DocumentsDirectory);

            if (result.IsSuccessful)
            {
                // The route name and the "pageTitle" and "PDFFilePath" keys must match what the
                // PDF viewer page reads from its query parameters.
                await GoToAsync("PdfViewerPage", new Dictionary<string, object> { { "pageTitle", result.FileName }, { "PDFFilePath", result.FilePath } });
            }
            else
            {
                await _dialogService.DisplaySnackbarAsync("Failed to download sample pdf file. Please retry.", SnackbarType.Alert);
            }
        }

        [RelayCommand]
        private Task DisplayAlertSnackbar()
        {
            // Uses the customer-service style snackbar instead of the plain one, called here
            // without the close or contact callbacks.
            return _dialogService.DisplayCustomerServiceSnackBarAsync("We were unable to unstar your message(s)");
        }

        [RelayCommand]
        private Task DisplayDefaultSnackbar()
        {
            return _dialogService.DisplaySnackbarAsync("Thank you! Your payment is scheduled to be processed 01/01/2025.");
        }

        [RelayCommand]
        private Task DisplayCustomerCareSnackbar()
        {
            // Both callbacks only write to the console, which shows which snackbar button the user
            // pressed.
            return _dialogService.DisplayCustomerServiceSnackBarAsync("Custom Message", onClose: () => { Console.WriteLine("CC Snackbar: CLOSE"); }, onContact: () => { Console.WriteLine("CC Snackbar: CONTACT"); });
        }

        [RelayCommand]
        private Task ShowInfoDialog()
        {
            // The popup call is not awaited, so the command finishes at once and hands back an
            // already-completed task.
            _dialogService.DisplayInfoPopup("This is a test Info dialog!", DialogIcon.Info);
            return Task.CompletedTask;
        }

        [RelayCommand]
        private async Task VendorCardTapped()
        {
            // Tapping the vendor card leaves this page by popping it off the navigation stack.
            await _navigationService.PopAsync();
        }

        [RelayCommand]
        private async Task ShowConfirmDialog()
        {
            // The bool result is true when the first button ("Yes") is chosen, and the next line
            // picks its message from it.
            var result = await _dialogService.DisplayConfirmPopupAsync("Test Confirmation Dialog", "Do you like the way this dialog looks?", "Yes", "No", DialogIcon.Info);
            await _dialogService.DisplaySnackbarAsync((result) ? "You liked it!! :-)" : "You DIDN'T like it!! :-(");
        }

        [RelayCommand]
        private async Task ShowDatePickerDialog()
        {
            var result = await _dialogService.DisplayDatePickerAsync();
            // A null result means the picker was dismissed. Otherwise ":d" formats the date in the
            // current culture's short date pattern.
            await _dialogService.DisplaySnackbarAsync((result != null) ? $"You picked {result:d} :-)"
                : "You DIDN'T pick a date!! :-(");
        }

        [RelayCommand]
        private async Task ShowLoadingOverlayDialog()
        {
            _dialogService.ShowLoadingOverlay("Submitting your request...");
            // The fixed five-second wait stands in for real work so the overlay stays visible long
            // enough to inspect.
            await Task.Delay(5000);
            _dialogService.HideLoadingOverlay();
        }

        /// <summary>
        /// With concurrent executions disabled, the generated command reports that it cannot run
        /// while a call is still pending, so a second tap cannot stack another reminder dialog.
        /// </summary>
        [RelayCommand(AllowConcurrentExecutions = false)]
        private async Task ShowLDSS60DaysPrior()
        {
            // The 60-days-prior reminders take a date string, and today's date is passed in short
            // format. The 90-days-post variants take no argument.
            await _medicaidRecertRemindersDialogService.MedicaidReminder_LDSS60DaysPrior(DateTime.Now.ToString("d"));
        }

        [RelayCommand(AllowConcurrentExecutions = false)]
        private async Task ShowLDSS90DaysPost()
        {
            await _medicaidRecertRemindersDialogService.MedicaidReminder_LDSS90DaysPost();
        }

        [RelayCommand(AllowConcurrentExecutions = false)]
        private async Task ShowCHPHOH60DaysPrior()
        {
            await _medicaidRecertRemindersDialogService.MedicaidReminder_CHPHOH60DaysPrior(DateTime.Now.ToString("d"));
        }

        [RelayCommand(AllowConcurrentExecutions = false)]
        private async Task ShowCHPHOH90DaysPost()
        {
            await _medicaidRecertRemindersDialogService.MedicaidReminder_CHPHOH90DaysPost();
        }

        [RelayCommand(AllowConcurrentExecutions = false)]
        private async Task ShowCHPDependent60DaysPrior()
        {
            await _medicaidRecertRemindersDialogService.MedicaidReminder_CHPDependent60DaysPrior(DateTime.Now.ToString("d"));
        }

        [RelayCommand(AllowConcurrentExecutions = false)]
        private async Task ShowCHPDependent90DaysPost()
        {
            await _medicaidRecertRemindersDialogService.MedicaidReminder_CHPDependent90DaysPost();
        }

        [RelayCommand(AllowConcurrentExecutions = false)]
        private async Task ShowMedicaid60DaysPrior()
        {
            await _medicaidRecertRemindersDialogService.MedicaidReminder_Medicaid60DaysPrior(DateTime.Now.ToString("d"));
        }

        [RelayCommand(AllowConcurrentExecutions = false)]
        private async Task ShowMedicaid90DaysPost()
        {
            await _medicaidRecertRemindersDialogService.MedicaidReminder_Medicaid90DaysPost();
        }

        [RelayCommand(AllowConcurrentExecutions = false)]
        private async Task OnTooltipExpanded(string tooltipId)
        {
            // The flag is set before the snackbar is awaited, so the tooltip state changes even if
            // the snackbar is slow.
            SetMealTooltip(tooltipId, true);
            // The snackbar echoes the tooltip id, which is a property name. For example,
            // "ShowMealBenefitTooltip Expanded".
            await _dialogService.DisplaySnackbarAsync(tooltipId + " Expanded");
        }

        [RelayCommand(AllowConcurrentExecutions = false)]
        private async Task OnTooltipCollapsed(string tooltipId)
        {
            // Mirrors OnTooltipExpanded, clearing the matching flag instead of setting it.
            SetMealTooltip(tooltipId, false);
            await _dialogService.DisplaySnackbarAsync(tooltipId + " Collapsed");
        }

        [RelayCommand(AllowConcurrentExecutions = false)]
        private async Task EmptyDashboardCard(string tooltipId)
        {
            // The tooltip id parameter is not used. Every card tap shows the same fixed message.
            await _dialogService.DisplaySnackbarAsync("Empty Action!!");
        }

        [RelayCommand(AllowConcurrentExecutions = false)]
        private async Task ReviewApp()
        {
            // Any platform other than Android stops here with a snackbar, and the review service
            // is not called.
            if (DeviceInfo.Current.Platform != DevicePlatform.Android)
            {
                await _dialogService.DisplaySnackbarAsync("App Review TEst only available on Android!");
                return;
            }

            await _appReviewService.RequestReview(true);
        }

        [RelayCommand(AllowConcurrentExecutions = false)]
        private async Task RequestNotificationPermission()
        {
            // A true result from the permission service shows "Granted!" and returns early. Any
            // other result falls through to "Denied!".
            if (await _permissionService.RequestAsync<NotificationPermission>())
            {
                await _dialogService.DisplaySnackbarAsync("Granted!");
                return;
            }

            await _dialogService.DisplaySnackbarAsync("Denied!");
        }
    }
}
