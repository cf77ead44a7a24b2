#if ANDROID
using AndroidX.AppCompat.Widget;
#endif
using AutoMapper;
using CommunityToolkit.Maui;
using CommunityToolkit.Maui.Core;
using Microsoft.Extensions.Configuration;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Http;
using Microsoft.Extensions.Http.Resilience;
using Microsoft.Extensions.Logging;
using Microsoft.Extensions.Options;
using Microsoft.Maui.ApplicationModel;
using Microsoft.Maui.ApplicationModel.Communication;
using Microsoft.Maui.ApplicationModel.DataTransfer;
using Microsoft.Maui.Devices;
using Microsoft.Maui.Dispatching;
using Microsoft.Maui.Handlers;
using Microsoft.Maui.Hosting;
using Microsoft.Maui.Media;
using Microsoft.Maui.Networking;
using Microsoft.Maui.Platform;
using Microsoft.Maui.Storage;
using Bradadex.Authentication.Abstractions.Services;
using Bradadex.Authentication.Services;
using Bradadex.Common;
using Bradadex.Common.Abstractions;
using Bradadex.Config.Api.Client;
using Bradadex.Config.Api.Client.Abstractions;
using Bradadex.Member.Mobile.Common;
using Bradadex.Member.Mobile.Controls;
using Bradadex.Member.Mobile.Controls.Map;
#if ANDROID
using Bradadex.Member.Mobile.Droid.Extensions;
#endif
using Bradadex.Member.Mobile.Extensions;
using Bradadex.Member.Mobile.Messages;
using Bradadex.Member.Mobile.Models.Config;
using Bradadex.Member.Mobile.Resources.Strings.DrugCostPharmacySearch;
using Bradadex.Member.Mobile.Resources.Strings.IdCard;
using Bradadex.Member.Mobile.Services;
using Bradadex.Member.Mobile.Services.Abstractions.ServiceModels.Authentication;
using Bradadex.Member.Mobile.Services.Authentication;
using Bradadex.Member.Mobile.Services.Authentication.Biometrics;
using Bradadex.Member.Mobile.Services.AppStore;
using Bradadex.Member.Mobile.Services.Authorization;
using Bradadex.Member.Mobile.Services.BrowserExtended;
using Bradadex.Member.Mobile.Services.Cache;
using Bradadex.Member.Mobile.Services.Data;
using Bradadex.Member.Mobile.Services.Data.Abstractions;
using Bradadex.Member.Mobile.Services.Dialogs;
using Bradadex.Member.Mobile.Services.Files;
using Bradadex.Member.Mobile.Services.MedicaidRecertReminders;
using Bradadex.Member.Mobile.Services.Onboarding;
using Bradadex.Member.Mobile.Services.PushNotification;
using Bradadex.Member.Mobile.ViewModels;
using Bradadex.Member.Mobile.ViewModels.DeductibleAndLimits;
using Bradadex.Member.Mobile.ViewModels.Dashboard.DashboardCardViewModels;
using Bradadex.Member.Mobile.ViewModels.DrugCostPharmacySearch;
using Bradadex.Member.Mobile.ViewModels.IdCard;
using Bradadex.Member.Mobile.ViewModels.Kickout;
using Bradadex.Member.Mobile.ViewModels.Members;
using Bradadex.Member.Mobile.Views;
using Bradadex.Member.Mobile.Views.DeductibleAndLimits;
using Bradadex.Member.Mobile.Views.DrugCostPharmacySearch;
using Bradadex.Member.Mobile.Views.IdCard;
using Bradadex.Member.Mobile.Views.Kickout;
using Bradadex.Member.Mobile.Views.PrimaryCareProvider;
using Bradadex.Member.Mobile.Views.Profile;
using Bradadex.Mobile.Data;
using Bradadex.Services.MemberPortalApi;
using Sentry.Maui;
using Plugin.StoreReview.Abstractions;
using Plugin.StoreReview;
using Bradadex.Member.Mobile.Views.Pharmacy;
using Bradadex.Member.Mobile.Views.WellBeing;
using Bradadex.Member.Mobile.ViewModels.Profile;
using Bradadex.Member.Mobile.Resources.Strings.BenefitsAndCoverage;
using Bradadex.Member.Mobile.Resources.Strings.Dashboard;
using Bradadex.Member.Mobile.Resources.Strings.Dashboard.Dental;
using Bradadex.Member.Mobile.Resources.Strings.Dashboard.Home;
using Bradadex.Member.Mobile.Resources.Strings.Dashboard.Pharmacy;
using Bradadex.Member.Mobile.Resources.Strings.Dashboard.Vision;
using Bradadex.Member.Mobile.Resources.Strings.Onboarding;
using Bradadex.Member.Mobile.ViewModels.Dashboard;
using Bradadex.Member.Mobile.Views.Dashboard;
using Microsoft.Maui.Handlers;

namespace Bradadex.Member.Mobile;

/// <summary>
/// Maui program startup class
/// </summary>
public static class MauiProgram
{
	/// <summary>
	/// Main application builder
	/// </summary>
	/// <returns></returns>
	public static MauiApp CreateMauiApp()
	{
		var builder = MauiApp.CreateBuilder();

		builder
			.UseMauiApp<App>()
			.UseSentry(options =>
			{
				// Keeps Sentry from attaching default personal data to crash reports.
				options.SendDefaultPii = false; // Disable sharing personal data, such as user names and email addresses.
			})
			.UseMauiCommunityToolkit()
			.ConfigureFonts(fonts =>
			{
				// Styles and XAML must use these aliases exactly as written; an alias that does
				// not match falls back to the default font.
				fonts.AddFont("BRADADEXBradenoIcons.ttf", "BRADADEXBradenoIcons");
				fonts.AddFont("Portada-Bold.otf", "PortadaBold");
				fonts.AddFont("Portada-Regular.otf", "PortadaoRegular");
				fonts.AddFont("Portada-SemiBold.otf", "PortadaSemiBold");
				fonts.AddFont("SourceSansPro-Italic.ttf", "SourceSansProItalic");
				fonts.AddFont("SourceSansPro-Bold.ttf", "SourceSansProBold");
				fonts.AddFont("SourceSansPro-BoldItalic.ttf", "SourceSansProBoldItalic");
				fonts.AddFont("SourceSansPro-Regular.ttf", "SourceSansProRegular");
				fonts.AddFont("SourceSansPro-SemiBold.ttf", "SourceSansProSemiBold");
				fonts.AddFont("SourceSansPro-Light.otf", "SourceSansProLight");
                fonts.AddFont("SourceSansProRedUnderline.ttf", "SourceSansProRedUnderline");
			})
			.ConfigureMauiHandlers(handlers =>
			{
				// Binds each custom control to its platform handler; a control left out here has
				// no handler and cannot render.
				handlers.AddHandler<DashUnderlineLabel, DashUnderlineLabelHandler>();
				handlers.AddHandler<PdfView, PdfViewHandler>();
				handlers.AddHandler<BradadexBaseControl, BradadexBaseControlHandler>();
				handlers.AddHandler<BradadexMap, BradadexMapHandler>();
				handlers.AddHandler(typeof(Bradadex.Member.Mobile.Controls.ComboBoxBackgroundView), typeof(Bradadex.Member.Mobile.Controls.ComboBoxViewHandler));
				handlers.AddHandler(typeof(Bradadex.Member.Mobile.Controls.InlinePicker), typeof(Bradadex.Member.Mobile.Controls.InlinePickerViewHandler));
			})
			.ConfigureEssentials(essentials =>
			{
				// Version tracking is started at startup so the VersionTracking.Default registered
				// later has launch history to report.
				essentials.UseVersionTracking();
			});

		// Later registrations of the same service type take precedence when a single instance is
		// resolved, so the order of these calls matters for any duplicates.
		builder.RegisterServices();
		builder.RegisterViewsAndViewModels();
		builder.RegisterConfigClient();
		builder.RegisterMemberPortalClient();
		builder.RegisterVersionApiClient();
		builder.RegisterLocalization();

		// Mapper changes are static and must be applied before Build, ahead of any handler
		// creation.
		InitializeHandlers();

		// Build freezes the service collection; registrations must all happen before this point.
		return builder.Build();
	}
	/// <summary>
	/// Properly remove underline from labels
	/// </summary>
	private static void InitializeHandlers()
	{
		// Replaces the base view mapper for every view type. It runs before Build so that handlers
		// created afterward pick up the custom mapper.
		Microsoft.Maui.Handlers.ViewHandler.ViewMapper = ViewHandlerExtensions.CustomMapper;

		// These controls set up their static handler mappings here, so the mappings are in place
		// before any page is created.
		AutoSizeLabel.InitHandler();
		BorderlessEntry.InitHandler();
		EditorWithCursor.InitHandler();

		// The key names this appended mapping; the delegate runs each time a Label handler maps
		// its properties.
#if ANDROID
		LabelHandler.Mapper.AppendToMapping("LabelRendererCustomization", (handler, view) =>
		{
			if(handler is not LabelHandler labelHandler || view is not Label label)
				return;

			// Span positions depend on the laid-out text, so they are recomputed after every
			// native layout change rather than once.
			labelHandler.PlatformView.LayoutChange += (_, _) =>
			{
				labelHandler.PlatformView.RecalculateSpanPositions(label);
			};
		});
#endif
	}
	
	/// <summary>
	/// Registers views and models
	/// </summary>
	/// <param name="builder"></param>
	/// <returns></returns>
	public static MauiAppBuilder RegisterViewsAndViewModels(this MauiAppBuilder builder)
	 {
        // Views
        builder.Services.AddTransient<AppShell, AppShellViewModel>();

		// Register Views, so they are able to call INavigation methods
		// Register Pages with their View Models

		#region Shell Routes
		builder.Services.AddTransientWithShellRoute
		<
			DashboardPage,
			DashboardViewModel
		>("DashboardPage");

		builder.Services.AddTransientWithShellRoute
		<
			NonMemberDashboardPage,
			NonMemberDashboardViewModel
		>("NonMemberDashboardPage");

		// Registered without a route, so LoginPage can be resolved from the container but not
		// reached by a Shell route string.
		builder.Services.AddTransient<LoginPage, LoginViewModel>();

		builder.Services.AddTransientWithShellRoute
		<
			ShowcasePage,
			ShowcaseViewModel
		>("ShowcasePage");

		builder.Services.AddTransientWithShellRoute
		<
			NoNetworkErrorPage,
			NoNetworkViewModel
		>("NoNetworkErrorPage");

		builder.Services.AddTransientWithShellRoute
		<
			BaseWebViewPage,
			BaseWebViewViewModel
		>("BaseWebViewPage");

		builder.Services.AddTransientWithShellRoute
		<
			MaintenancePage,
			MaintenancePageViewModel
		>("MaintenancePage");

		Routing.RegisterRoute(PageNameConstants.ApiErrorPage, typeof(ApiErrorPage));

		#endregion

		builder.Services.AddTransientWithShellRoute
		<
			Views.Profile.SignInDetailsV2Page,
			Bradadex.Member.Mobile.ViewModels.Profile.SignInDetailsV2ViewModel
		>("SignInDetailsV2Page");

		builder.Services.AddTransientWithShellRoute
		<
			BenefitsAndCoveragePage,
			BenefitsAndCoverageViewModel
		>("BenefitsAndCoveragePage");

		builder.Services.AddTransientWithShellRoute
		<
			DeductibleAndLimitsPage,
			DeductibleAndLimitsViewModel
		>("DeductibleAndLimitsPage");

		builder.Services.AddTransientWithShellRoute
		<
			OtherLimitsPage,
			OtherLimitsViewModel
		>("OtherLimitsPage");

		builder.Services.AddTransientWithShellRoute
		<
			PaymentCenterPage,
			PaymentCenterViewModel
		>("PaymentCenterPage");

		builder.Services.AddTransientWithShellRoute
		<
			ClaimsPage,
			ClaimsViewModel
		>("ClaimsPage");

		builder.Services.AddTransientWithShellRoute
		<
			ClaimsFilterPage,
			ClaimsFilterViewModel
		> ("ClaimsFilterPage");

		builder.Services.AddTransientWithShellRoute
		<
			ClaimDetailPage,
			ClaimDetailViewModel
		>("ClaimDetailPage");

		builder.Services.AddTransientWithShellRoute
		<
			CommunicationPreferencesPage,
			CommunicationPreferencesViewModel
		>("CommunicationPreferencesPage");

		builder.Services.AddTransientWithShellRoute
		<
			ContactUsPage,
			ContactUsViewModel
		>("ContactUsPage");

		builder.Services.AddTransientWithShellRoute
		<
			DocumentCenterPage,
			DocumentCenterViewModel
		>("DocumentCenterPage");

		builder.Services.AddTransientWithShellRoute
		<
			DrugCostAndPharmacySearchPage,
			DrugCostAndPharmacySearchViewModel
		>("DrugCostAndPharmacySearchPage");
		
		builder.Services.AddTransientWithShellRoute
		<
			EstimateCostPage,
			EstimateCostViewModel
		>("EstimateCostPage");

		builder.Services.AddTransientWithShellRoute
		<
			FindCarePage,
			FindCareViewModel
		>("FindCarePage");

		builder.Services.AddTransientWithShellRoute
		<
			IdCardFullScreenPage,
			IdCardFullScreenViewModel
		>("IdCardFullScreenPage");

		builder.Services.AddTransientWithShellRoute
		<
			IdCardPage,
			IdCardViewModel
		>("IdCardPage");

		builder.Services.AddTransientWithShellRoute
		<
			InstaMedWebViewPage,
			InstaMedWebViewViewModel
		>("InstaMedWebViewPage");

		builder.Services.AddTransientWithShellRoute
		<
			MemberPreventiveCareReminderPage,
			MemberPreventiveCareReminderViewModel
		>("MemberPreventiveCareReminderPage");

		builder.Services.AddTransientWithShellRoute
		<
			MemberSelectPage,
			MemberSelectPageViewModel
		>("MemberSelectPage");
		builder.Services.AddTransientWithShellRoute
		<
			MultiPaymentCenterPage,
			MultiPaymentCenterViewModel
		>("MultiPaymentCenterPage");
		builder.Services.AddTransientWithShellRoute
		<
			NewMessagePage,
			NewMessageViewModel
		>("NewMessagePage");

		builder.Services.AddTransientWithShellRoute
		<
			PdfViewerPage,
			PdfViewerViewModel
		>("PdfViewerPage");

		builder.Services.AddTransientWithShellRoute
		<
			PharmacySearchPage,
			PharmacySearchViewModel
		>("PharmacySearchPage");

		builder.Services.AddTransientWithShellRoute
		<
			DrugCostDetailsPage,
			DrugCostDetailsPageViewModel
		>("DrugCostDetailsPage");

		builder.Services.AddTransientWithShellRoute
		<
			PharmacySearchResultsPage,
			PharmacySearchResultsViewModel
		>("PharmacySearchResultsPage");

		builder.Services.AddTransientWithShellRoute
		<
			DrugCostSearchPage,
			DrugCostSearchPageViewModel
		>("DrugCostSearchPage");

		builder.Services.AddTransientWithShellRoute
		<
			PreventiveCareRemindersPage,
			PreventiveCareRemindersViewModel
		>("PreventiveCareRemindersPage");

		builder.Services.AddTransientWithShellRoute
		<
			PreventiveCareRemindersDetailsPage,
			PreventiveCareRemindersDetailsViewModel
		>("PreventiveCareRemindersDetailsPage");
		
		builder.Services.AddTransientWithShellRoute
		<
			ProfilePage,
			ProfileViewModel
		>("ProfilePage");

		builder.Services.AddTransientWithShellRoute
		<
			UpdateAddressPage,
			UpdateAddressPageViewModel
		>("UpdateAddressPage");

		builder.Services.AddTransientWithShellRoute
		<
			UpdateAddressV2Page,
			UpdateAddressV2PageViewModel
		>("UpdateAddressV2Page");

		builder.Services.AddTransientWithShellRoute
		<
			UpdateEmailPage,
			UpdateEmailViewModel
		>("UpdateEmailPage");

		builder.Services.AddTransientWithShellRoute
		<
			UpdateContactInformationPage,
			UpdateContactInformationViewModel
		>("UpdateContactInformationPage");

		// The V2 page reuses UpdateContactInformationViewModel; each page instance gets its own
		// transient view model.
		builder.Services.AddTransientWithShellRoute
		<
			UpdateContactInformationV2Page,
			UpdateContactInformationViewModel
		>("UpdateContactInformationV2Page");

		builder.Services.AddTransientWithShellRoute
		<
			UpdatePhoneNumbersPage,
			UpdatePhoneNumbersViewModel
		>("UpdatePhoneNumbersPage");

		builder.Services.AddTransientWithShellRoute
		<
			VirtualCarePage,
			VirtualCareViewModel
		>("VirtualCarePage");

		builder.Services.AddTransientWithShellRoute
		<
			VirtualCareTypeDetailsPage, 
			VirtualCareTypeDetailsViewModel
		>("VirtualCareTypeDetailsPage");
		builder.Services.AddTransientWithShellRoute
		<
			VirtualCareSytanixErrorPage,
			VirtualCareSytanixErrorViewModel
		>("VirtualCareSytanixErrorPage");
		builder.Services.AddTransientWithShellRoute
		<
			VirtualCareSytanixUserErrorPage,
			VirtualCareSytanixUserErrorViewModel
		>("VirtualCareSytanixUserErrorPage");
		builder.Services.AddTransientWithShellRoute
		<
			VisitPhoneNumberPage,
			VisitPhoneNumberViewModel
		>("VisitPhoneNumberPage");
		builder.Services.AddTransientWithShellRoute
		<
			WomensHealthPage,
			WomensHealthViewModel
		>("WomensHealthPage");
		builder.Services.AddTransientWithShellRoute
		<
			LittleFootprintsPage,
			LittleFootprintsViewModel
		>("LittleFootprintsPage");
		builder.Services.AddTransientWithShellRoute
		<
			MessagesPage,
			MessagesViewModel
		>("MessagesPage");

		builder.Services.AddTransientWithShellRoute
		<
			InboxSortAndFilterPage,
			InboxSortAndFilterViewModel
		>("InboxSortAndFilterPage");

		builder.Services.AddTransientWithShellRoute
		<
			SignInDetailsPage,
			SignInDetailsViewModel
		>("SignInDetailsPage");

		builder.Services.AddTransientWithShellRoute
		<
			MessageThreadPage,
			MessageThreadViewModel
		>("MessageThreadPage");

		builder.Services.AddTransientWithShellRoute
		<
			RequestReimbursementPage,
			RequestReimbursementViewModel
		>("RequestReimbursementPage");

		builder.Services.AddTransientWithShellRoute
		<
			WellBeingReimbursementsPage,
			WellBeingReimbursementsViewModel
		>("WellBeingReimbursementsPage");

		builder.Services.AddTransientWithShellRoute
		<
			FrequentlyAskedQuestionsPage,
			FrequentlyAskedQuestionsViewModel
		>("FrequentlyAskedQuestionsPage");

		builder.Services.AddTransientWithShellRoute
		<
			AddPurchaseDetailsPage,
			AddPurchaseDetailsViewModel
		>("AddPurchaseDetailsPage");
		
		builder.Services.AddTransientWithShellRoute
		<
			SelectCategoryPage,
			SelectCategoryViewModel
		>("SelectCategoryPage");
		
		builder.Services.AddTransientWithShellRoute
		<
			DateAndCostPage,
			DateAndCostViewModel
		>("DateAndCostPage");

		builder.Services.AddTransientWithShellRoute
		<
			MFAErrorPage,
			MFAErrorPageViewModel
		>("MFAErrorPage");

		builder.Services.AddTransientWithShellRoute
		<
			AppLanguagePage,
			AppLanguageViewModel
		>("AppLanguagePage");

		builder.Services.AddTransientWithShellRoute
		<
			CommunicationPreferencesV2Page,
			CommunicationPreferencesV2ViewModel
		>("CommunicationPreferencesV2Page");

		builder.Services.AddTransientWithShellRoute
		<
			UploadReceiptPage,
			UploadReceiptViewModel
		>("UploadReceiptPage");

		builder.Services.AddTransientWithShellRoute
		<
			ReviewRequestPage,
			ReviewRequestViewModel
		>("ReviewRequestPage");

		builder.Services.AddTransientWithShellRoute
		<
			SignaturePage,
			SignatureViewModel
		>("SignaturePage");

		builder.Services.AddTransientWithShellRoute
		<
			TermsAndConditionsPage,
			TermsAndConditionsViewModel
		>("TermsAndConditionsPage");

		builder.Services.AddTransientWithShellRoute
		<
			ThankYouPage,
			ThankYouViewModel
		>("ThankYouPage");

		builder.Services.AddTransientWithShellRoute
		<
			Views.FindDentistPage,
			FindDentistViewModel
		>("FindDentistPage");
		builder.Services.AddTransientWithShellRoute
		<
			SignInAndSecurityPage,
			SignInAndSecurityViewModel
		>("SignInAndSecurityPage");
		builder.Services.AddTransientWithShellRoute
		<
			SelectPCPPage,
			SelectPCPViewModel
		>("SelectPCPPage");

		builder.Services.AddTransientWithShellRoute
		<
			ProviderDetailsPage,
			ProviderDetailsViewModel
		>("ProviderDetailsPage");

		builder.Services.AddTransientWithShellRoute
		<
			PCPSortAndFilterPage,
			PCPSortAndFilterViewModel
		>("PCPSortAndFilterPage");

		builder.Services.AddTransientWithShellRoute
		<
			ConfirmPCPPage,
			ConfirmPCPViewModel
		>("ConfirmPCPPage");


		builder.Services.AddTransientWithShellRoute
		<
			OnboardingPageOne,
			OnboardingViewModelOne
		>("OnboardingPageOne");
		builder.Services.AddTransientWithShellRoute
		<
			OnboardingPageTwo,
			OnboardingViewModelTwo
		>("OnboardingPageTwo");
		builder.Services.AddTransientWithShellRoute
		<
			OnboardingPageThree,
			OnboardingViewModelThree
		>("OnboardingPageThree");
		builder.Services.AddTransientWithShellRoute
		<
			OnboardingPageFour,
			OnboardingViewModelFour
		>("OnboardingPageFour");
		builder.Services.AddTransientWithShellRoute
		<
			OnboardingPageFive,
			OnboardingViewModelFive
		>("OnboardingPageFive");
		builder.Services.AddTransientWithShellRoute
		<
			OnboardingPageSix,
			OnboardingViewModelSix
		>("OnboardingPageSix");
		builder.Services.AddTransientWithShellRoute
		<
			OnboardingWelcomePage,
			OnboardingWelcomePageViewModel
		>("OnboardingWelcomePage");

		// Shares VirtualCareViewModel with VirtualCarePage under a separate route.
		builder.Services.AddTransientWithShellRoute
		<
			UpdatedVirtualCarePage,
			VirtualCareViewModel
		>("UpdatedVirtualCarePage");

		builder.Services.AddTransientWithShellRoute
		<
			EverydayVirtualCarePage,
			EverydayVirtualCareViewModel
		>("EverydayVirtualCarePage");

		builder.Services.AddTransientWithShellRoute
		<
			BehavioralHealthCarePage,
			BehavioralHealthCareViewModel
		>("BehavioralHealthCarePage");

		builder.Services.AddTransientWithShellRoute
		<
			VirtualCareTypeDetailsV2Page,
			VirtualCareTypeDetailsV2ViewModel
		>("VirtualCareTypeDetailsV2Page");

		// The base onboarding page has a route of its own, separate from the six numbered steps.
		builder.Services.AddTransientWithShellRoute
		<
			BaseOnboardingPage,
			OnboardingViewModelBase
		>("BaseOnboardingPage");

		builder.Services.AddTransientWithShellRoute
		<
			WellBeingRewardsFAQPage,
			WellBeingRewardsFAQViewModel
		>("WellBeingRewardsFAQPage");

		builder.Services.AddTransientWithShellRoute
		<
			NationsPrepaidExpenseCardPage,
			NationsPrepaidExpenseCardViewModel
		>("NationsPrepaidExpenseCardPage");

		builder.Services.AddTransientWithShellRoute
		<
			NationsPrepaidExpenseFAQPage,
			NationsPrepaidExpenseFAQViewModel
		>("NationsPrepaidExpenseFAQPage");

		builder.Services.AddTransientWithShellRoute
		<
			MemberAssignmentProviderPage,
			MemberAssignmentProviderViewModel
		>("MemberAssignmentProviderPage");

		builder.Services.AddTransientWithShellRoute
		<
			SelectNewPCPPage,
			SelectNewPCPViewModel
		>("SelectNewPCPPage");

		builder.Services.AddTransientWithShellRoute
		<
			PharmacyFAQPage,
			PharmacyFAQViewModel
		>("PharmacyFAQPage");

		builder.Services.AddTransientWithShellRoute
		<
			MyMedicationHistoryPage,
			MyMedicationHistoryViewModel
		>("MyMedicationHistoryPage");

		builder.Services.AddTransientWithShellRoute
		<
			TransactionsFilterPage,
			TransactionsFilterViewModel
		> ("TransactionsFilterPage");

		builder.Services.AddTransientWithShellRoute
		<
			MyFormularyPage,
			MyFormularyViewModel
		>("MyFormularyPage");

		#region Dashboard CardViewModels

		// Dashboard card view models are transient, so each card gets a fresh instance and no
		// state is shared between dashboards.
		builder.Services.AddTransient<DeductiblesAndLimitCardViewModel>();
		builder.Services.AddTransient<ManageMyPlanCardViewModel>();
		builder.Services.AddTransient<PaymentsCardViewModel>();
		builder.Services.AddTransient<PreventiveCareCardViewModel>();
		builder.Services.AddTransient<RecentClaimsCardViewModel>();
		builder.Services.AddTransient<ReimbursementCardViewModel>();
		builder.Services.AddTransient<PrimaryCareProviderCardViewModel>();
		builder.Services.AddTransient<MyMedicationCardViewModel>();
		builder.Services.AddTransient<MyNationsBenefitsCardViewModel>();

		#endregion

		#region Views and their Dashboard ViewModels
		// Each dashboard tab view is paired with its own view model, which is constructed whenever
		// the view is resolved.
		builder.Services.AddTransient<ChphohView, ChphohViewModel>();
		builder.Services.AddTransient<DentalView, DentalViewModel>();
		builder.Services.AddTransient<HomeView, HomeViewModel>();
		builder.Services.AddTransient<MedicalView, MedicalViewModel>();
		builder.Services.AddTransient<PharmacyView, PharmacyViewModel>();
		builder.Services.AddTransient<VisionView, VisionViewModel>();
		builder.Services.AddTransient<WellBeingView, WellBeingViewModel>();
		builder.Services.AddTransient<WellBeingMedicareView, WellBeingMedicareViewModel>();
        #endregion

		#region Lazy Views, Will load the corresponding view when the tab is selected
		// The lazy views are registered on their own and are resolved first, ahead of the tab
		// content they defer.
		builder.Services.AddTransient<ChphohLazyView>();
		builder.Services.AddTransient<DentalLazyView>();
		builder.Services.AddTransient<HomeLazyView>();
		builder.Services.AddTransient<MedicalLazyView>();
		builder.Services.AddTransient<PharmacyLazyView>();
		builder.Services.AddTransient<VisionLazyView>();
		builder.Services.AddTransient<WellBeingLazyView>();
		builder.Services.AddTransient<WellBeingMedicareLazyView>();
		#endregion

		#region Message Lazy Views
		builder.Services.AddTransient<ArchiveLazyView>();
        builder.Services.AddTransient<InboxLazyView>();
		builder.Services.AddTransient<InboxView, MessagesViewModel>();
		builder.Services.AddTransient<ArchiveView, MessagesViewModel>();
		#endregion
		// Registered after the view regions, but route registration order does not affect
		// navigation.
		builder.Services.AddTransientWithShellRoute
		<
			MedicationFilterPage,
			MedicationFilterViewModel
		> ("MedicationFilterPage");
		return builder;
	}
	/// <summary>
	/// Application service registration
	/// </summary>
	/// <param name="builder"></param>
	/// <returns></returns>
	public static MauiAppBuilder RegisterServices(this MauiAppBuilder builder)
	{
		builder.RegisterConfigurations();

		// AutoMapper; a null list stays null, so an update leaves the lists it does not send alone
		builder.Services.AddAutoMapper(cfg => cfg.AllowNullCollections = true, typeof(MauiProgram));

		// IB2C Authentication
		builder.Services.AddSingleton<IB2CAuthenticationServiceWrapper, B2CAuthenticationServiceWrapper>();

		// IsCacheEnabled Authentication - private setting
		builder.Services.AddSingleton<ICacheProvider, CacheProvider>();
		builder.Services.AddSingleton<ICacheKeysProvider, DefaultCacheKeysProvider>();

		// Client Authentication
		builder.Services.AddSingleton<IBradenoAuthenticationService, AuthenticationService>();

		// System
		builder.Services.AddSingleton<IHttpProvider, HttpProvider>();
		builder.Services.AddSingleton<IJwtHandler, JwtHandler>();
		builder.Services.AddSingleton<IWebViewService, WebViewService>(serviceProvider =>
		{
			// The factory reads the running Application's handler and dispatcher, so
			// IWebViewService can only be resolved after the app has a handler; resolving it
			// earlier throws ArgumentNullException. Because it is a singleton, this runs once, on
			// first resolution.
			var mauiContext = Microsoft.Maui.Controls.Application.Current?.Handler?.MauiContext ?? throw new ArgumentNullException("mauiContext");
			var dispatcher = Microsoft.Maui.Controls.Application.Current?.Dispatcher ?? throw new ArgumentNullException("dispatcher");
			var webview = new WebView();
			// Forces the native web view to be created now, so WebViewService receives a WebView
			// that already has a platform view and is not yet placed on any page.
			webview.ToPlatform(mauiContext);

			// ActivatorUtilities fills the remaining constructor parameters from the container and
			// takes the dispatcher and web view from the explicit arguments.
			return ActivatorUtilities.CreateInstance<WebViewService>(serviceProvider, dispatcher, webview);
		});

		// Services
		builder.Services.AddSingleton<IClaimService, ClaimService>();
		builder.Services.AddSingleton<ICommPrefsService, CommPrefsService>();
		builder.Services.AddSingleton<IConfigService, ConfigService>();
		builder.Services.AddTransient<ICustomerCareService, CustomerCareService>();
		builder.Services.AddSingleton<ICvsService, CvsService>();
		builder.Services.AddSingleton<IDeductiblesAndLimitsService, DeductiblesAndLimitsService>();
		builder.Services.AddSingleton<IDocumentService, DocumentService>();
		builder.Services.AddTransient<IFamilyService, FamilyService>();
		builder.Services.AddSingleton<IGeocodingService, GeocodingService>();
		builder.Services.AddSingleton<IPaymentService, PaymentService>();
		builder.Services.AddSingleton<IPreventiveCareService, PreventiveCareService>();
		builder.Services.AddSingleton<ISecureMessageService, SecureMessageService>();
		builder.Services.AddSingleton<IProfileAndSettingsService, ProfileAndSettingsService>();
		builder.Services.AddSingleton<IWellBeingService, WellBeingService>();
		builder.Services.AddSingleton<IOnboardingService, OnboardingService>();
		builder.Services.AddSingleton<IPushNotificationService, PushNotificationService>();
		builder.Services.AddSingleton<INationsService, NationsService>();

		#region Service Lazy Instances
		// These transient Lazy wrappers let a consumer take a dependency without constructing the
		// service until Value is read. For singleton services, Value still yields the shared
		// instance.
		builder.Services.AddTransient<Lazy<IFamilyService>>(serviceProvider => new Lazy<IFamilyService>(() => serviceProvider.GetRequiredService<IFamilyService>()));
		builder.Services.AddTransient<Lazy<ICommPrefsService>>(serviceProvider => new Lazy<ICommPrefsService>(() => serviceProvider.GetRequiredService<ICommPrefsService>()));
		builder.Services.AddTransient<Lazy<ICvsService>>(serviceProvider => new Lazy<ICvsService>(() => serviceProvider.GetRequiredService<ICvsService>()));
		builder.Services.AddTransient<Lazy<IOnboardingService>>(serviceProvider => new Lazy<IOnboardingService>(() => serviceProvider.GetRequiredService<IOnboardingService>()));
		builder.Services.AddTransient<Lazy<IProfileAndSettingsService>>(serviceProvider => new Lazy<IProfileAndSettingsService>(() => serviceProvider.GetRequiredService<IProfileAndSettingsService>()));
		builder.Services.AddTransient<Lazy<IPushNotificationService>>(serviceProvider => new Lazy<IPushNotificationService>(() => serviceProvider.GetRequiredService<IPushNotificationService>()));
        #endregion

		#region MAUI Services
		// Platform singletons are registered as instances so consumers can depend on the
		// interfaces and tests can substitute them.
		builder.Services.AddSingleton<IConnectivity>(Connectivity.Current);
		builder.Services.AddSingleton<ICommunicationService, CommunicationService>();
		builder.Services.AddSingleton<IDateTimeWrapper, DateTimeWrapper>();
		builder.Services.AddSingleton<IDialogService, DialogService>();
		builder.Services.AddSingleton<IEmail>(Email.Default);
		builder.Services.AddSingleton<IFileDirectoryService, FileDirectoryService>();
		builder.Services.AddSingleton<IFileSystem>(FileSystem.Current);
		builder.Services.AddSingleton<IMainThreadService, MainThreadService>();
		builder.Services.AddSingleton<IMessengerWrapper, MessengerWrapper>();
		builder.Services.AddSingleton<INavigationService, NavigationService>();
		builder.Services.AddSingleton<IAppWindowService, AppWindowService>();
		builder.Services.AddSingleton<IPhoneDialer>(PhoneDialer.Default);
		builder.Services.AddSingleton<ISms>(Sms.Default);
		builder.Services.AddSingleton<ILauncher>(Launcher.Default);
		builder.Services.AddSingleton<IVersionTracking>(VersionTracking.Default);
		builder.Services.AddSingleton<IVersionTrackingService, VersionTrackingService>();
		builder.Services.AddSingleton<IAppVersioningService, AppVersioningService>();
		builder.Services.AddSingleton<Microsoft.Maui.Storage.IPreferences>(Microsoft.Maui.Storage.Preferences.Default);
		builder.Services.AddSingleton<ITestableBrowser>((serviceProvider) =>
		{
			return new TestableBrowser(Microsoft.Maui.ApplicationModel.Browser.Default);
		});
		// IBrowser resolves to the same singleton object as ITestableBrowser, so both interfaces
		// share one instance.
		builder.Services.AddSingleton<IBrowser>((services) =>
		{
			return services.GetRequiredService<ITestableBrowser>();
		});
		builder.Services.AddSingleton<IAppStoreServices, AppStoreServices>();
		builder.Services.AddSingleton<IDeviceInfo>(DeviceInfo.Current);
		builder.Services.AddSingleton<IShare>(Share.Default);
		builder.Services.AddSingleton<IDeviceDisplay>(DeviceDisplay.Current);
		builder.Services.AddSingleton<IAppInfo>(AppInfo.Current);
		builder.Services.AddSingleton<IFilePicker>(FilePicker.Default);
		builder.Services.AddSingleton<IMediaPicker>(MediaPicker.Default);
		builder.Services.AddSingleton<ISecureStorage>(SecureStorage.Default);
		builder.Services.AddSingleton<ISytanixService, SytanixService>();
		builder.Services.AddSingleton<IStoreReview>(CrossStoreReview.Current);
		builder.Services.AddSingleton<IAppReviewService, AppReviewService>();
		// This registers IPreferences a second time. When one service type has several
		// registrations, a single-instance resolve returns the last one.
		builder.Services.AddSingleton<IPreferences>(Microsoft.Maui.Storage.Preferences.Default);
		builder.Services.AddSingleton<ISettingsService, SettingsService>();
		builder.Services.AddSingleton<IBiometricAuthentication, BiometricAuthentication>();
		builder.Services.AddSingleton<IPermissionService, PermissionService>();
		builder.Services.AddSingleton<IMedicaidRecertRemindersDialogService, MedicaidRecertRemindersDialogService>();
		builder.Services.AddSingleton<IMedicaidRecertRemindersService, MedicaidRecertRemindersService>();
		builder.Services.AddSingleton<IAnalyticsService, AnalyticsService>();
		builder.Services.AddSingleton<IBackgroundService, BackgroundService>();
		builder.Services.AddSingleton<IAppShellService, AppShellService>();
		builder.Services.AddSingleton<ISessionService, SessionService>();
		builder.Services.AddSingleton<IHeapService, HeapService>();
		builder.Services.AddSingleton<ISentryService, SentryService>();
		builder.Services.AddSingleton(typeof(ITestableLogger<>), typeof(TestableLogger<>));
		#endregion

		return builder;
	}
	/// <summary>
	/// Registers configurations from the appsetttings.json file and creates their instances
	/// </summary>
	/// <param name="builder"></param>
	/// <returns></returns>
	public static MauiAppBuilder RegisterConfigurations(this MauiAppBuilder builder)
	{
		// Settings come from the configuration found through the assembly of App, and they are
		// also merged into the builder's configuration on the next step.
		var parentConfig = MobileUtilities.GetAppConfiguration(typeof(App));

		// Attach appsettings.*.json config
		builder.Configuration.AddConfiguration(parentConfig);

		// Each section is bound to its options type. A missing section leaves the defaults of that
		// type, with no exception.
		builder.Services.Configure<B2CConstantsModel>(parentConfig.GetSection("AzureB2C"));
		builder.Services.Configure<Settings>(parentConfig.GetSection("Settings"));
		builder.Services.Configure<BackgroundServiceSettings>(parentConfig.GetSection("BackgroundServiceSettings"));

		// Create instances of configurations
		builder.Services.AddSingleton(cfg => cfg.GetRequiredService<IOptions<B2CConstantsModel>>().Value);
		builder.Services.AddSingleton(cfg => cfg.GetRequiredService<IOptions<Settings>>().Value);
		builder.Services.AddSingleton(cfg => cfg.GetRequiredService<IOptions<BackgroundServiceSettings>>().Value);

		// HttpClients - Handlers
		builder.Services.AddTransient<AuthenticationHandler>();
		builder.Services.AddTransient<AuthorizationHandler>();
		builder.Services.AddTransient<MemberPortalApiEndpointHandler>();
		builder.Services.AddTransient<InMemoryCacheHandler>();

		return builder;
	}

	public static MauiAppBuilder RegisterConfigClient(this MauiAppBuilder builder)
	{

#pragma warning disable CA1416
		// Suppresses the platform-compatibility analyzer for the client registrations that follow.
		builder.Services.AddHttpClient<ConfigApiClient>("ConfigApiClient", (serviceProvider, httpClient) =>
				 {
					 var settings = serviceProvider.GetRequiredService<Settings>();
					 ArgumentNullException.ThrowIfNull(settings, nameof(settings));
					 // The trailing slash makes relative request paths append to the configured
					 // endpoint's last segment instead of replacing it.
					 httpClient.BaseAddress = new Uri($"{settings.ConfigApiEndPoint}/");
					 // This header goes on every request from this client, with the key read from
					 // Settings.
					 httpClient.DefaultRequestHeaders.Add("Ocp-Apim-Subscription-Key", settings.ConfigApiSubscriptionKey);
				 })
							.AddHttpMessageHandler<AuthenticationHandler>()
			  .AddHttpMessageHandler<AuthorizationHandler>()
			  .AddStandardResilienceHandler(options =>
			  {
				  // Same rule as the member portal client: unsafe methods are never retried.
				  options.Retry.DisableForUnsafeHttpMethods();
				  // Five retries give up to six attempts, but the total timeout on the next line
				  // stops them first once attempts run to full length.
				  options.Retry.MaxRetryAttempts = 5;
				  options.TotalRequestTimeout.Timeout = 3.0 * HttpClientConstants.DefaultTimeout;
				  options.AttemptTimeout.Timeout = HttpClientConstants.DefaultTimeout;
				  // Must stay at least twice AttemptTimeout, or the resilience options fail
				  // validation.
				  options.CircuitBreaker.SamplingDuration = 2 * HttpClientConstants.DefaultTimeout;
			  });
		// Built from the named factory client so the handlers and resilience pipeline registered
		// above apply to it.
		builder.Services.AddTransient<Bradadex.Config.Api.Client.Abstractions.IConfigApiClient, ConfigApiClient>(serviceProvider =>
		{
			var factory = serviceProvider.GetService<IHttpClientFactory>();
			ArgumentNullException.ThrowIfNull(factory, nameof(factory));
			var httpClient = factory.CreateClient("ConfigApiClient");
			// Set on the instance just created; other clients from the factory are not affected.
			httpClient.Timeout = System.Threading.Timeout.InfiniteTimeSpan;

			return new Bradadex.Config.Api.Client.ConfigApiClient(httpClient);
		});

		return builder;
	}

	public static MauiAppBuilder RegisterMemberPortalClient(this MauiAppBuilder builder)
	{

#pragma warning disable CA1416
		builder.Services.AddHttpClient<MemberPortalClient>("MemberPortalClient", (serviceProvider, httpClient) =>
				{
					var config = serviceProvider.GetRequiredService<Bradadex.Member.Mobile.Services.Data.IConfigService>();
					var preferences = serviceProvider.GetRequiredService<Microsoft.Maui.Storage.IPreferences>();

					ArgumentNullException.ThrowIfNull(config, nameof(config));
					ArgumentNullException.ThrowIfNull(preferences, nameof(preferences));

					// The endpoint is chosen each time the factory configures a client. Because
					// IMemberPortalClient is transient, toggling the debug preference affects
					// clients created after the change, not ones already held.
					var memberPortalApiEndpoint = preferences.Get("DebugUseMemberPortalApiPreviewPreference", false)
						? config.GetSettingValue<string>("MemberPortalApiPreviewEndpoint")
						: config.GetSettingValue<string>("MemberPortalApiEndpoint");
					var memberPortalApiSubscriptionKey = config.GetSettingValue<string>("MemberPortalApiSubscriptionKey");

					// A missing endpoint or key fails when the client is created, not when the
					// first request is sent.
					ArgumentNullException.ThrowIfNull(memberPortalApiEndpoint, nameof(memberPortalApiEndpoint));
					ArgumentNullException.ThrowIfNull(memberPortalApiSubscriptionKey, nameof(memberPortalApiSubscriptionKey));

					// Unlike the config client, no slash is appended here, so the stored endpoint
					// value decides how relative paths combine.
					httpClient.BaseAddress = new Uri(memberPortalApiEndpoint);
					httpClient.Timeout = System.Threading.Timeout.InfiniteTimeSpan;
					httpClient.DefaultRequestHeaders.Add("Ocp-Apim-Subscription-Key", memberPortalApiSubscriptionKey);
				})
			.AddHttpMessageHandler<AuthenticationHandler>()
			.AddHttpMessageHandler<AuthorizationHandler>()
			.AddHttpMessageHandler<MemberPortalApiEndpointHandler>()
			.AddHttpMessageHandler<InMemoryCacheHandler>()
			.AddStandardResilienceHandler(options => {
				// Only safe methods such as GET are retried. A POST, PUT, PATCH or DELETE that
				// failed mid-flight is not resent, so a server-side change cannot be applied
				// twice.
				options.Retry.DisableForUnsafeHttpMethods();
				options.Retry.MaxRetryAttempts = 3;
				// The total timeout caps all attempts together. For example, if DefaultTimeout
				// were 30 s, each attempt could take 30 s but the whole request stops at 90 s, so
				// at most three full-length attempts fit even though three retries allow four
				// attempts.
				options.TotalRequestTimeout.Timeout = 3.0 * HttpClientConstants.DefaultTimeout;
				options.AttemptTimeout.Timeout = HttpClientConstants.DefaultTimeout;
				// The resilience library's validation requires SamplingDuration to be at least
				// twice the attempt timeout. Lowering this, or raising AttemptTimeout alone, makes
				// options validation fail.
				options.CircuitBreaker.SamplingDuration = 2 * HttpClientConstants.DefaultTimeout;
			});

	  // Lets consumers defer creating the client, and so the preference and config lookups above,
	  // until Value is first read.
	  builder.Services.AddTransient<Lazy<IMemberPortalClient>>(serviceProvider => new Lazy<IMemberPortalClient>(() => serviceProvider.GetRequiredService<IMemberPortalClient>()));
		builder.Services.AddTransient<Bradadex.Services.MemberPortalApi.IMemberPortalClient, MemberPortalClient>(serviceProvider =>
		{
			// GetService may return null here, and the logger is passed on as is.
			var logger = serviceProvider.GetService<ILogger<MemberPortalClient>>();

			var factory = serviceProvider.GetService<IHttpClientFactory>();
			ArgumentNullException.ThrowIfNull(factory, nameof(factory));
			var httpClient = factory.CreateClient("MemberPortalClient");

			// The client receives the named factory client, so every call goes through the handler
			// chain configured above.
			return new MemberPortalClient(httpClient, logger);
		});

		return builder;
	}

	public static MauiAppBuilder RegisterVersionApiClient(this MauiAppBuilder builder)
	{

#pragma warning disable CA1416
		builder.Services.AddTransient<Bradadex.Mobile.Data.IVersionApiClient, VersionApiClient>(serviceProvider =>
		{
			var settings = serviceProvider.GetRequiredService<Bradadex.Member.Mobile.Models.Config.Settings>();
			// Without a name argument, the caller-argument expression names the property in the
			// exception message.
			ArgumentNullException.ThrowIfNull(settings.MemberSelfServiceEndpoint);
			ArgumentNullException.ThrowIfNull(settings.MemberSelfServiceSubscriptionKey);

			var logger = serviceProvider.GetService<ILogger<VersionApiClient>>();
			// Unlike the member portal client, a missing logger here fails resolution.
			ArgumentNullException.ThrowIfNull(logger, nameof(logger));
			return new VersionApiClient(settings.MemberSelfServiceEndpoint, settings.MemberSelfServiceSubscriptionKey, logger);
		});

		return builder;
	}

	private static MauiAppBuilder RegisterLocalization(this MauiAppBuilder builder)
	{
		builder.Services.AddSingleton<ILocalizationManager>(s =>
		{
			// Handle the resource service.
			var localizationManager = LocalizationManager.Current;

			// Given as Lazy so that building the localization manager does not construct
			// CommPrefsService. LocalizationManager.Current is a shared static instance, so this
			// assignment affects every user of it.
			localizationManager.CommPrefsService = s.GetRequiredService<Lazy<ICommPrefsService>>();

			return localizationManager;
		});

		// Resources are added to the static LocalizationManager.Current directly, before the
		// container is built, so they are available even before ILocalizationManager is resolved.
		RegisterStringResourcesForLocalization();

		return builder;
	}

	public static void RegisterStringResourcesForLocalization()
	{
		// Every resource set that localized text reads through the manager must be added here; an
		// omitted set is never consulted.
		LocalizationManager.Current.AddResource(BenefitsAndCoverageResources.ResourceManager);
        LocalizationManager.Current.AddResource(Bradadex.Member.Mobile.Resources.Strings.Claims.ClaimsResources.ResourceManager);
        LocalizationManager.Current.AddResource(Bradadex.Member.Mobile.Resources.Strings.Common.CommonResources.ResourceManager);
        LocalizationManager.Current.AddResource(Bradadex.Member.Mobile.Resources.Strings.ContactUs.ContactUsResources.ResourceManager);
        LocalizationManager.Current.AddResource(DashboardResources.ResourceManager);
        LocalizationManager.Current.AddResource(Bradadex.Member.Mobile.Resources.Strings.DeductiblesAndLimits.DeductiblesResources.ResourceManager);
        LocalizationManager.Current.AddResource(DentalResources.ResourceManager);
        LocalizationManager.Current.AddResource(Bradadex.Member.Mobile.Resources.Strings.DocumentCenter.DocumentCenterResources.ResourceManager);
        LocalizationManager.Current.AddResource(DrugCostPharmacySearchResources.ResourceManager);
        LocalizationManager.Current.AddResource(Bradadex.Member.Mobile.Resources.Strings.EstimateCost.EstimateCostResources.ResourceManager);
        LocalizationManager.Current.AddResource(Bradadex.Member.Mobile.Resources.Strings.FindCare.FindCareResources.ResourceManager);
        LocalizationManager.Current.AddResource(HomeResources.ResourceManager);
        LocalizationManager.Current.AddResource(IdCardResources.ResourceManager);
        LocalizationManager.Current.AddResource(Bradadex.Member.Mobile.Resources.Strings.Kickout.KickoutResources.ResourceManager);
		LocalizationManager.Current.AddResource(Bradadex.Member.Mobile.Resources.Strings.LoginPage.LoginPageResources.ResourceManager);
        LocalizationManager.Current.AddResource(Bradadex.Member.Mobile.Resources.Strings.MedicaidReminder.MedicaidReminderResources.ResourceManager);
        LocalizationManager.Current.AddResource(Bradadex.Member.Mobile.Resources.Strings.Members.MembersResources.ResourceManager);
        LocalizationManager.Current.AddResource(Bradadex.Member.Mobile.Resources.Strings.PaymentCenter.PaymentCenterResources.ResourceManager);
        LocalizationManager.Current.AddResource(PharmacyResources.ResourceManager);
        LocalizationManager.Current.AddResource(Bradadex.Member.Mobile.Resources.Strings.PreventiveCare.PreventiveCareResources.ResourceManager);
        LocalizationManager.Current.AddResource(Bradadex.Member.Mobile.Resources.Strings.PrimaryCareProvider.PrimaryCareProviderResources.ResourceManager);
        LocalizationManager.Current.AddResource(Bradadex.Member.Mobile.Resources.Strings.Profile.ProfileResources.ResourceManager);
        LocalizationManager.Current.AddResource(Bradadex.Member.Mobile.Resources.Strings.SecureMessaging.SecureMessagingResources.ResourceManager);
        LocalizationManager.Current.AddResource(Bradadex.Member.Mobile.Resources.Strings.VirtualCare.VirtualCareResources.ResourceManager);
        LocalizationManager.Current.AddResource(VisionResources.ResourceManager);
        LocalizationManager.Current.AddResource(Bradadex.Member.Mobile.Resources.Strings.WellBeing.WellBeingResources.ResourceManager);
        LocalizationManager.Current.AddResource(OnboardingResources.ResourceManager);
		LocalizationManager.Current.AddResource(Bradadex.Member.Mobile.Resources.Strings.BehavioralHealth.BehavioralHealthResources.ResourceManager);
		LocalizationManager.Current.AddResource(Bradadex.Member.Mobile.Resources.Strings.Permission.PermissionResources.ResourceManager);
    }
}
