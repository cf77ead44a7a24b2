/*
 * Drives the contact page: on initialization it picks a customer care phone number and hours text
 * depending on whether the family has a Medicare plan, and its commands place calls, open email,
 * start a message or send a text through the communication service. Tapping a card either fills
 * Actions with a pair of Contact choices or runs ContactButtonCommand at once with one prebuilt
 * Contact. ContactButtonCommand then routes by ContactType to PlacePhoneCall, OpenEmail or
 * SendSMS. Each of those logs an analytics event only for specific known numbers or addresses
 * before acting, and each command catches and logs its own exceptions instead of rethrowing.
 */
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using Bradadex.Member.Mobile.Models.Observables;
using Bradadex.Member.Mobile.Services;
using Bradadex.Member.Mobile.Services.Data;
using Bradadex.Member.Mobile.Services.Data.Abstractions;
using System.Collections.ObjectModel;

namespace Bradadex.Member.Mobile.ViewModels;

[QueryProperty(nameof(NavigateBackToDashboard), nameof(NavigateBackToDashboard))]
public partial class ContactUsViewModel : ViewModelBase
{
    /// <summary>
    /// CardTapped replaces the whole collection with the tapped card's two choices instead of
    /// changing it in place; the constructor starts it empty.
    /// </summary>
    [ObservableProperty]
    private ObservableCollection<Contact> _actions;

    /// <summary>
    /// Chosen in InitializeAsync from the Medicare status and, for Medicare, from the current
    /// month.
    /// </summary>
    [ObservableProperty] 
    private LocalizedString _customerCareTiming;
    
    /// <summary>
    /// InitializeAsync sets this to true every time; nothing here sets it back to false.
    /// </summary>
    [ObservableProperty]
    private bool _isSecureMessagingEnable = false;

    [ObservableProperty]
    private string _customerCarePhoneNumber;
    
    /// <summary>
    /// Stays false when the family could not be loaded, because InitializeAsync treats a null
    /// Family as having no Medicare plan.
    /// </summary>
    [ObservableProperty]
    private bool _hasMedicarePlan = false;
    
    /// <summary>
    /// Filled from the navigation query parameter of the same name through the QueryProperty
    /// attribute; Back uses it to choose its destination.
    /// </summary>
    [ObservableProperty]
    private bool _navigateBackToDashboard = false;
    
    /// <summary>
    /// Kept here as well as passed to the base class so the commands can call it directly.
    /// </summary>
    private readonly ICommunicationService _communicationService;
    private readonly ICustomerCareService _customerCareService;
    private readonly ITestableLogger<ContactUsViewModel> _logger;

    public ContactUsViewModel(
        ICommunicationService communicationService,
        ICustomerCareService customerCareService,
        IFamilyService familyService,
        INavigationService navigationService, 
        ITestableLogger<ContactUsViewModel> logger,
        IAnalyticsService analyticsService) : base(communicationService, logger, navigationService, familyService, analyticsService)
    {
        _communicationService = communicationService;
        _customerCareService = customerCareService;
        _logger = logger;

        // Starts as an empty collection, so bindings see no actions rather than null before any
        // card is tapped.
        Actions = [];
    }

    public override async Task InitializeAsync()
    {
        IsSecureMessagingEnable = true;
        // Must finish before HasMedicarePlan is read, because Family comes from this fetch.
        await FetchFamilyAsync(true);
        HasMedicarePlan = Family?.HasMedicarePlan() ?? false;

        if (HasMedicarePlan)
        {
            // Medicare members get a fixed number; only non-Medicare members ask the customer care
            // service.
            CustomerCarePhoneNumber = "1-800-555-0100";

            // Display Medicare year-round support text from April to September
            // Display Medicare year-round support text on all other months
            if (DateTimeOffset.Now.Month is >= 4 and <= 9)
            {
                // Uses the local month: June (6) selects the YearRound2 text, while October (10)
                // falls through to the YearRound1 text below.
                CustomerCareTiming = new LocalizedString("ContactUs_MedicareYearRound2_Description");
            }
            else
            {
                CustomerCareTiming = new LocalizedString("ContactUs_MedicareYearRound1_Description");
            }
        }
        else
        {
            // Awaited before the timing text is set, so a slow service delays both values and the
            // end of loading.
            CustomerCarePhoneNumber = await _customerCareService.GetCustomerCarePhoneNumberAsync();
            CustomerCareTiming = new LocalizedString("ContactUs_NonMedicareYearRound_Description");
        }
        
        // Reached only after the number and the timing text are both assigned.
        IsLoading = false;
    }

    protected override void LogBackButtonAnalyticsEvent()
    {
        LogAnalyticsEvent("ContactUs (Mobile) - Click - Back Button", "core_contact-us_back-button", null);
    }

    protected override void LogPageViewAnalyticsEvent()
    {
        LogAnalyticsEvent("ContactUs (Mobile) - View - Contact Us Page", "core_contact-us_view", null);
    }

    /// <summary>
    /// The back event is logged first in both branches; a true NavigateBackToDashboard jumps to the
    /// absolute dashboard route instead of popping one page.
    /// </summary>
    public override async Task Back()
    {
        LogBackButtonAnalyticsEvent();
        
        if (NavigateBackToDashboard)
        {
            await GoToAsync("//LoginPage/DashboardPage");
        }
        else
        {
            await NavigationService.PopAsync();
        }
    }

    /// <summary>
    /// Unlike PlacePhoneCall, this logs the customer care event for any number and passes the
    /// number on even when it is null or empty.
    /// </summary>
    [RelayCommand]
    private void CustomerCareCall(string number)
    {
        try
        {
            LogAnalyticsEvent("ContactUs (Mobile) - Click - Customer Care Phone Number", "core_contact-us_customer-care-phone-number", null);
            _communicationService.MakePhoneCall(number);
        }
        catch (Exception ex)
        {
            // The failure is logged with the stack trace as its message, or with the exception
            // message when there is no trace, and it never reaches the caller.
            _logger.LogError(ex, ex.StackTrace ?? ex.Message);
        }
    }
    
    /// <summary>
    /// Reached from the view and from ContactButton for ContactType.Call; a null or empty number
    /// does nothing.
    /// </summary>
    [RelayCommand]
    private void PlacePhoneCall(string number)
    {
        try
        {
            if (!string.IsNullOrEmpty(number))
            {
                // Picks at most one analytics event by exact string match, so a number written in
                // another format falls through to the customer care event.
                if (number == "1-800-555-0101")
                {
                    LogAnalyticsEvent("ContactUs (Mobile) - Click - Get Technical Support Button", "core_contact-us_get-technical-support-button", null);
                }
                else if (number == "1-800-273-8255")
                {
                    LogAnalyticsEvent("ContactUs (Mobile) - Click - Suicide and Crisis Lifeline Call Button", "core_contact-us_suicide-and-crisis-lifeline-call-button", null);
                }
                else if (number == "1-800-950-6264")
                {
                    LogAnalyticsEvent("ContactUs (Mobile) - Click - NAMI Help Line Call Button", "core_contact-us_nami-help-line-call-button", null);
                }
                else if (number != "1-800-555-0102")
                {
                    // Any other number is logged as a customer care call except 1-800-555-0102,
                    // which logs nothing here because CardTapped logs its own hotline card event
                    // for that number.
                    LogAnalyticsEvent("ContactUs (Mobile) - Click - Call Customer Care Button", "core_contact-us_call-customer-care-button", null);
                }

                // Dialed whether or not an event matched.
                _communicationService.MakePhoneCall(number);
            }
        }
        catch (Exception ex)
        {
            _logger.LogError(ex, ex.StackTrace ?? ex.Message);
        }
    }
    
    [RelayCommand]
    private async Task StartAMessage()
    {
        try
        {
            // The event is logged before navigating, so it is recorded even when navigation fails.
            LogAnalyticsEvent("ContactUs (Mobile) - Click - Start a Message Button", "core_contact-us_start-a-message-button", null);
            await GoToAsync("NewMessagePage");
        }
        catch (Exception ex)
        {
            _logger.LogError(ex, ex.StackTrace ?? ex.Message);
        }
    }
    
    /// <summary>
    /// A null or empty address does nothing; the two checks are independent, and any other address
    /// is sent without an event.
    /// </summary>
    [RelayCommand]
    private async Task OpenEmail(string email)
    {
        try
        {
            if (!string.IsNullOrEmpty(email))
            {
                if (email == "info@nami.org")
                {
                    LogAnalyticsEvent("ContactUs (Mobile) - Click - NAMI Help Line Email Button", "core_contact-us_nami-help-line-email-button", null);
                }

                if (email == "esupport@healthplan.example")
                {
                    LogAnalyticsEvent("ContactUs (Mobile) - Click - Technical Support Email Button", "core_contact-us_technical-support-email-button", null);
                }

                await _communicationService.SendEmail(email);
            }
        }
        catch (Exception ex)
        {
            _logger.LogError(ex, ex.StackTrace ?? ex.Message);
        }
    }
    
    /// <summary>
    /// Not a command itself; it is reached only through ContactButton for ContactType.Text.
    /// </summary>
    private async Task SendSMS(string message, string recipient)
    {
        try
        {
            if (!string.IsNullOrEmpty(recipient))
            {
                // An empty message is allowed only for the 988 recipient, so the crisis lifeline
                // choice, whose DefaultMessage is empty, still sends, while any other recipient
                // with no message is skipped.
                if (!string.IsNullOrEmpty(message) || recipient == "988")
                {
                    if (recipient == "988")
                    {
                        LogAnalyticsEvent("ContactUs (Mobile) - Click - Suicide and Crisis Lifeline Text/Chat Button", "core_contact-us_suicide-and-crisis-lifeline-text-chat-button", null);
                    }
                    
                    // A null message is sent as an empty string.
                    await _communicationService.SendSms(message ?? "", recipient);
                }
            }
        }
        catch (Exception ex)
        {
            _logger.LogError(ex, ex.StackTrace ?? ex.Message);
        }
    }
    
    /// <summary>
    /// Anything that is not a ContactCard is ignored, and card values without a case do nothing.
    /// </summary>
    [RelayCommand]
    private void CardTapped(object card)
    {
        if (card is ContactCard)
        {
            switch ((ContactCard)card)
            {
                case ContactCard.CrisisLifeline:
                    // A new collection is assigned, so listeners on Actions see a single change;
                    // the call choice is the one flagged IsPrimary.
                    Actions =
                    [
                        new Contact
                        {
                            Text = new LocalizedString("ContactUs_CrisisLifeLineSmsButtonText", "988"),
                            IsPrimary = false,
                            ContactInformation = "988",
                            DefaultMessage = string.Empty,
                            ContactType = ContactType.Text,
                            AutomationId = $"btn_ContactUs_BottomActionSheet_Action_{ContactCard.CrisisLifeline}_{ContactType.Text}"
                        },
                        
                        new Contact
                        {
                            Text = new LocalizedString("ContactUs_CrisisLifeLineCallButtonText", "1-800-273-TALK (8255)"),
                            IsPrimary = true,
                            ContactInformation = "1-800-273-8255",
                            ContactType = ContactType.Call,
                            AutomationId = $"btn_ContactUs_BottomActionSheet_Action_{ContactCard.CrisisLifeline}_{ContactType.Call}"
                        }
                    ];
                    LogAnalyticsEvent("ContactUs (Mobile) - Click - Suicide and Crisis Lifeline Card", "core_contact-us_suicide-and-crisis-lifeline-card", null);
                    break;

                case ContactCard.Nami:
                    Actions =
                    [
                        new Contact
                        {
                            Text = new LocalizedString("ContactUs_NamiEmailButtonText", "info@nami.org"),
                            IsPrimary = false,
                            ContactInformation = "info@nami.org",
                            ContactType = ContactType.Email,
                            AutomationId = $"btn_ContactUs_BottomActionSheet_Action_{ContactCard.Nami}_{ContactType.Email}"
                        },

                        new Contact
                        {
                            Text = new LocalizedString("ContactUs_NamiCallButtonText", "1-800-950-NAMI (6264)"),
                            IsPrimary = true,
                            ContactInformation = "1-800-950-6264",
                            ContactType = ContactType.Call,
                            AutomationId = $"btn_ContactUs_BottomActionSheet_Action_{ContactCard.Nami}_{ContactType.Call}"
                        }
                    ];
                    LogAnalyticsEvent("ContactUs (Mobile) - Click - NAMI Help Line Card", "core_contact-us_nami-help-line-card", null);
                    break;

                case ContactCard.CrisisTextLine:
                    // Runs the action directly without filling Actions; ContactButtonCommand comes
                    // from an async method, so Execute starts it without waiting, and the card
                    // event below may be logged before the SMS call finishes.
                    ContactButtonCommand.Execute(new Contact { ContactType = ContactType.Text, ContactInformation = "741741", DefaultMessage = "HELLO", AutomationId = $"btn_ContactUs_BottomActionSheet_Action_{ContactCard.CrisisTextLine}_{ContactType.Text}" });
                    LogAnalyticsEvent("ContactUs (Mobile) - Click - Crisis Text Line Card", "core_contact-us_crisis-text-line-card", null);
                    break;
                
                case ContactCard.BRADADEXCrisisHotline:
                    // PlacePhoneCall logs nothing for this number, so the card event below is the
                    // only event recorded.
                    ContactButtonCommand.Execute(new Contact { ContactType = ContactType.Call, ContactInformation = "1-800-555-0102", AutomationId = $"btn_ContactUs_BottomActionSheet_Action_{ContactCard.BRADADEXCrisisHotline}_{ContactType.Call}" });
                    LogAnalyticsEvent("ContactUs (Mobile) - Click - BRADADEX Crisis Hotline Card", "core_contact-us_bradadex-crisis-hotline-card", null);
                    break;
            }
        }
    }
    
    /// <summary>
    /// Anything that is not a Contact, and contact types without a case, are ignored.
    /// </summary>
    [RelayCommand]
    private async Task ContactButton(object contact)
    {
        if (contact is Contact selectedContact)
        {
            switch (selectedContact.ContactType)
            {
                case ContactType.Call:
                    {
                        // PlacePhoneCall is synchronous, so only the email and text branches are
                        // awaited.
                        PlacePhoneCall(selectedContact.ContactInformation);
                        break;
                    }
                case ContactType.Email:
                    {
                        await OpenEmail(selectedContact.ContactInformation);
                        break;
                    }
                case ContactType.Text:
                    {
                        await SendSMS(selectedContact.DefaultMessage, selectedContact.ContactInformation);
                        break;
                    }
            }
        }
    }
}
