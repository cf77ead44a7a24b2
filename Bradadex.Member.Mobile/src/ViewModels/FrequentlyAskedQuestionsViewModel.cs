/*
 * Builds the reimbursement FAQ page's list of eight expandable question entries and logs analytics
 * for the page and for each entry opening or closing. Each entry pairs resource keys for its title
 * and body with a dictionary mapping its expand and collapse states to an analytics event name and
 * target. The constructor sets IsLoading, and InitializeAsync fills the bound collection and then
 * clears IsLoading. When an entry is toggled, the expand-changed command reads that entry's
 * current IsExpanded, picks the matching state, and sends its event through the base class's
 * LogAnalyticsEvent. Page-view and back-button events are fixed name and target pairs supplied
 * through overrides of base hooks.
 */
using System.Collections.ObjectModel;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using Bradadex.Member.Mobile.Models;
using Bradadex.Member.Mobile.Models.Observables;
using Bradadex.Member.Mobile.Services;
using Bradadex.Member.Mobile.Services.Data.Abstractions;

namespace Bradadex.Member.Mobile.ViewModels;

public partial class FrequentlyAskedQuestionsViewModel : ViewModelBase
{
    /// <summary>
    /// Starts as an empty collection, so bindings see a non-null list before InitializeAsync runs;
    /// the toolkit generates the public ReimbursementFAQs property with change notification from
    /// this field.
    /// </summary>
    [ObservableProperty]
    private ObservableCollection<ReimbursementExpanderModel> _reimbursementFAQs = new ObservableCollection<ReimbursementExpanderModel>();
    
    /// <summary>
    /// All dependencies go straight to the base class; this view model keeps no references of its
    /// own.
    /// </summary>
    public FrequentlyAskedQuestionsViewModel(
        ICommunicationService communicationService, 
        ITestableLogger<FrequentlyAskedQuestionsViewModel> logger,
        INavigationService navigationService,
        IFamilyService familyService,
        IAnalyticsService analyticsService) : 
        base(communicationService, logger, navigationService, familyService, analyticsService)
    {
        // Marks the page as loading from construction until InitializeAsync has filled the FAQ
        // list.
        IsLoading = true;
    }
    
    /// <summary>
    /// Supplies the fixed event name and UX target that the base class logs for this page's view.
    /// </summary>
    protected override void LogPageViewAnalyticsEvent()
    {
        LogAnalyticsEvent("Well-Being Reimbursements (Mobile) - View - FAQs Page", "core_well-being-reimbursements_faqs-page-view");
    }
    
    /// <summary>
    /// Supplies the fixed event name and UX target that the base class logs when the back button is
    /// used.
    /// </summary>
    protected override void LogBackButtonAnalyticsEvent()
    {
        LogAnalyticsEvent("Well-Being Reimbursements (Mobile) - Click - FAQs Back", "core_well-being-reimbursements_faqs-back-click");
    }
    
    public override async Task InitializeAsync()
    {
        // The FAQ list is built in memory with no awaited work, so it is complete before IsLoading
        // is cleared.
        LoadFAQs();
        // Awaiting an already completed task finishes at once, so the whole method runs
        // synchronously while still matching the async override.
        await Task.CompletedTask;
        IsLoading = false;
    }

    private void LoadFAQs()
    {
        // The list order is the display order, and entry N uses the resource keys ending in TitleN
        // and DescriptionN plus event names and targets tagged QN, so a new entry needs the same
        // suffix in all six strings. Each entry also carries its own pair of open and close
        // events, so each question is tracked on its own.
        var reimbursementFAQList = new List<ReimbursementExpanderModel>
        {
            new ReimbursementExpanderModel
            {
                // Each entry holds only the resource key here, wrapped in a LocalizedString.
                Title = new LocalizedString("WellBeing_Reimbursement_FAQ_Title1"),
                ContentDescription = new LocalizedString("WellBeing_Reimbursement_FAQ_Description1"),

                // Heap Analytics Event for each state
                HeapEventState = new Dictionary<ExpanderState, HeapEventInfo>
                {
                    { ExpanderState.Collapse, new HeapEventInfo { HeapEventName = "Well-Being Reimbursements (Mobile) - Click - FAQs Q1 Accordion Close", HeapUXTarget = "core_well-being-reimbursements_faqs-q1-accordion-close-click" }},
                    { ExpanderState.Expand,   new HeapEventInfo { HeapEventName = "Well-Being Reimbursements (Mobile) - Click - FAQs Q1 Accordion Open", HeapUXTarget = "core_well-being-reimbursements_faqs-q1-accordion-open-click" }}
                }
            },
            
            new ReimbursementExpanderModel
            {
                Title = new LocalizedString("WellBeing_Reimbursement_FAQ_Title2"),
                ContentDescription = new LocalizedString("WellBeing_Reimbursement_FAQ_Description2"),

                // Heap Analytics Event for each state
                HeapEventState = new Dictionary<ExpanderState, HeapEventInfo>
                {
                    { ExpanderState.Collapse, new HeapEventInfo { HeapEventName = "Well-Being Reimbursements (Mobile) - Click - FAQs Q2 Accordion Close", HeapUXTarget = "core_well-being-reimbursements_faqs-q2-accordion-close-click" }},
                    { ExpanderState.Expand,   new HeapEventInfo { HeapEventName = "Well-Being Reimbursements (Mobile) - Click - FAQs Q2 Accordion Open", HeapUXTarget = "core_well-being-reimbursements_faqs-q2-accordion-open-click" }}
                }
            },
            
            new ReimbursementExpanderModel
            {
                Title = new LocalizedString("WellBeing_Reimbursement_FAQ_Title3"),
                ContentDescription = new LocalizedString("WellBeing_Reimbursement_FAQ_Description3"),

                // Heap Analytics Event for each state
                HeapEventState = new Dictionary<ExpanderState, HeapEventInfo>
                {
                    { ExpanderState.Collapse, new HeapEventInfo { HeapEventName = "Well-Being Reimbursements (Mobile) - Click - FAQs Q3 Accordion Close", HeapUXTarget = "core_well-being-reimbursements_faqs-q3-accordion-close-click" }},
                    { ExpanderState.Expand,   new HeapEventInfo { HeapEventName = "Well-Being Reimbursements (Mobile) - Click - FAQs Q3 Accordion Open", HeapUXTarget = "core_well-being-reimbursements_faqs-q3-accordion-open-click" }}
                }
            },
            
            new ReimbursementExpanderModel
            {
                Title = new LocalizedString("WellBeing_Reimbursement_FAQ_Title4"),
                ContentDescription = new LocalizedString("WellBeing_Reimbursement_FAQ_Description4"),

                // Heap Analytics Event for each state
                HeapEventState = new Dictionary<ExpanderState, HeapEventInfo>
                {
                    { ExpanderState.Collapse, new HeapEventInfo { HeapEventName = "Well-Being Reimbursements (Mobile) - Click - FAQs Q4 Accordion Close", HeapUXTarget = "core_well-being-reimbursements_faqs-q4-accordion-close-click" }},
                    { ExpanderState.Expand,   new HeapEventInfo { HeapEventName = "Well-Being Reimbursements (Mobile) - Click - FAQs Q4 Accordion Open", HeapUXTarget = "core_well-being-reimbursements_faqs-q4-accordion-open-click" }}
                }
            },
            
            new ReimbursementExpanderModel
            {
                Title = new LocalizedString("WellBeing_Reimbursement_FAQ_Title5"),
                ContentDescription = new LocalizedString("WellBeing_Reimbursement_FAQ_Description5"),

                // Heap Analytics Event for each state
                HeapEventState = new Dictionary<ExpanderState, HeapEventInfo>
                {
                    { ExpanderState.Collapse, new HeapEventInfo { HeapEventName = "Well-Being Reimbursements (Mobile) - Click - FAQs Q5 Accordion Close", HeapUXTarget = "core_well-being-reimbursements_faqs-q5-accordion-close-click" }},
                    { ExpanderState.Expand,   new HeapEventInfo { HeapEventName = "Well-Being Reimbursements (Mobile) - Click - FAQs Q5 Accordion Open", HeapUXTarget = "core_well-being-reimbursements_faqs-q5-accordion-open-click" }}
                }
            },
            
            new ReimbursementExpanderModel
            {
                Title = new LocalizedString("WellBeing_Reimbursement_FAQ_Title6"),
                ContentDescription = new LocalizedString("WellBeing_Reimbursement_FAQ_Description6"),

                // Heap Analytics Event for each state
                HeapEventState = new Dictionary<ExpanderState, HeapEventInfo>
                {
                    { ExpanderState.Collapse, new HeapEventInfo { HeapEventName = "Well-Being Reimbursements (Mobile) - Click - FAQs Q6 Accordion Close", HeapUXTarget = "core_well-being-reimbursements_faqs-q6-accordion-close-click" }},
                    { ExpanderState.Expand,   new HeapEventInfo { HeapEventName = "Well-Being Reimbursements (Mobile) - Click - FAQs Q6 Accordion Open", HeapUXTarget = "core_well-being-reimbursements_faqs-q6-accordion-open-click" }}
                }
            },
            
            new ReimbursementExpanderModel
            {
                Title = new LocalizedString("WellBeing_Reimbursement_FAQ_Title7"),
                ContentDescription = new LocalizedString("WellBeing_Reimbursement_FAQ_Description7"),

                // Heap Analytics Event for each state
                HeapEventState = new Dictionary<ExpanderState, HeapEventInfo>
                {
                    { ExpanderState.Collapse, new HeapEventInfo { HeapEventName = "Well-Being Reimbursements (Mobile) - Click - FAQs Q7 Accordion Close", HeapUXTarget = "core_well-being-reimbursements_faqs-q7-accordion-close-click" }},
                    { ExpanderState.Expand,   new HeapEventInfo { HeapEventName = "Well-Being Reimbursements (Mobile) - Click - FAQs Q7 Accordion Open", HeapUXTarget = "core_well-being-reimbursements_faqs-q7-accordion-open-click" }}
                }
            },
            
            new ReimbursementExpanderModel
            {
                Title = new LocalizedString("WellBeing_Reimbursement_FAQ_Title8"),
                ContentDescription = new LocalizedString("WellBeing_Reimbursement_FAQ_Description8"),

                // Heap Analytics Event for each state
                HeapEventState = new Dictionary<ExpanderState, HeapEventInfo>
                {
                    { ExpanderState.Collapse, new HeapEventInfo { HeapEventName = "Well-Being Reimbursements (Mobile) - Click - FAQs Q8 Accordion Close", HeapUXTarget = "core_well-being-reimbursements_faqs-q8-accordion-close-click" }},
                    { ExpanderState.Expand,   new HeapEventInfo { HeapEventName = "Well-Being Reimbursements (Mobile) - Click - FAQs Q8 Accordion Open", HeapUXTarget = "core_well-being-reimbursements_faqs-q8-accordion-open-click" }}
                }
            }
        };
        
        // Replaces the whole collection rather than adding to the existing one, so the generated
        // setter raises a single change notification and a repeated InitializeAsync rebuilds the
        // eight entries instead of appending duplicates.
        ReimbursementFAQs = new ObservableCollection<ReimbursementExpanderModel>(reimbursementFAQList);
    }
    
    /// <summary>
    /// The toolkit generates a bindable command from this method, with the On prefix dropped from
    /// the command's name, which the view can call with the toggled entry as its parameter.
    /// </summary>
    [RelayCommand]
    private void OnFAQExpandedChanged(ReimbursementExpanderModel reimbursementExpander)
    {
        // An entry without a state dictionary logs nothing on toggle.
        if (reimbursementExpander.HeapEventState != null)
        {
            // The event is chosen from IsExpanded as it stands when the command runs, so the view
            // must update that flag before calling it. For example, opening the third entry sets
            // IsExpanded to true, which selects Expand and later logs the Q3 Accordion Open name
            // with its open-click target.
            var expanderState = reimbursementExpander.IsExpanded ? ExpanderState.Expand : ExpanderState.Collapse;
            // A dictionary lacking the current state is skipped silently rather than throwing, as
            // an indexer lookup would.
            if(reimbursementExpander.HeapEventState.TryGetValue(expanderState, out var heapEventInfo))
            {
                // Both the event name and the target must be present; an entry with either one
                // null is not logged.
                if(heapEventInfo !=null && heapEventInfo.HeapEventName != null && heapEventInfo.HeapUXTarget != null)
                {
                    // Each toggle logs exactly one event, and opening and closing the same entry
                    // log different names.
                    LogAnalyticsEvent(heapEventInfo.HeapEventName, heapEventInfo.HeapUXTarget);
                }
            }
        }
    }
}
