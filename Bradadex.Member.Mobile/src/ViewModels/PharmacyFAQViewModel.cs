/*
 * Builds a pharmacy FAQ page from a fixed list of four expandable entries, each with a localized
 * title, localized content and an analytics event for opening and one for closing. InitializeAsync
 * fills the Faqs collection through LoadFAQs and then clears the IsLoading flag that the
 * constructor set. When an entry is expanded or collapsed, the expanded-changed command picks the
 * event matching the entry's current state and logs it. The first entry's content is a formatted
 * string whose middle span is a link bound to the CVS link command, which logs a click event and
 * then navigates to the web view page set to its CVS type.
 */
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using Microsoft.Maui.Controls;
using Bradadex.Member.Mobile.Models;
using Bradadex.Member.Mobile.Models.Observables;
using Bradadex.Member.Mobile.Services;
using Bradadex.Member.Mobile.Helpers;
using System.Collections.ObjectModel;
using System.Threading.Tasks;
using System.Collections.Generic;

namespace Bradadex.Member.Mobile.ViewModels
{
    /// <summary>
    /// View model for the Pharmacy FAQ page.
    /// </summary>
    public partial class PharmacyFAQViewModel : ViewModelBase
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="PharmacyFAQViewModel"/> class.
        /// </summary>
        /// <param name="communicationService">The communication service.</param>
        /// <param name="logger">The logger.</param>
        /// <param name="navigationService">The navigation service.</param>
        /// <param name="analyticsService">The analytics service.</param>
        public PharmacyFAQViewModel(
            ICommunicationService communicationService,
            ITestableLogger<PharmacyFAQViewModel> logger,
            INavigationService navigationService,
            IAnalyticsService analyticsService)
            : base(
                  communicationService,
                  logger,
                  navigationService,
                  null,
                  analyticsService)
        {
            // The page starts in the loading state and stays there until InitializeAsync has
            // filled the FAQ list.
            this.IsLoading = true;
        }

        /// <summary>
        /// The toolkit generates a public Faqs property that raises change notifications. LoadFAQs
        /// assigns a whole new collection, so bindings see a single property change instead of one
        /// change per item.
        /// </summary>
        [ObservableProperty]
        private ObservableCollection<FAQExpanderModel> _faqs = new();

        /// <summary>
        /// The toolkit drops the "On" prefix, so the view binds this as FAQExpandedChangedCommand
        /// with the tapped entry as its parameter.
        /// </summary>
        [RelayCommand]
        private void OnFAQExpandedChanged(FAQExpanderModel faqExpander)
        {
            // Entries without an event map are ignored, so such an entry can toggle without
            // logging anything.
            if (faqExpander.HeapEventState == null)
            {
                return;
            }

            // Maps the entry's IsExpanded value at the moment the command runs to a lookup key.
            // For example, if the first entry reports IsExpanded as true, Expand is used and the
            // "Q1 Accordion Open" event is chosen.
            var expanderState = faqExpander.IsExpanded ? ExpanderState.Expand : ExpanderState.Collapse;
            // Logs only when the map holds that state and both the event name and the UX target
            // are non-null. A missing key or any null field skips logging without an error.
            if (faqExpander.HeapEventState.TryGetValue(expanderState, out var heapEventInfo) &&
                heapEventInfo != null &&
                heapEventInfo.HeapEventName != null &&
                heapEventInfo.HeapUXTarget != null )
            {
                LogAnalyticsEvent(heapEventInfo.HeapEventName, heapEventInfo.HeapUXTarget, null);
            }
        }

        /// <summary>
        /// Generated as CVSLinkCommand, which is the command the link span in GetContentRichtext
        /// binds to.
        /// </summary>
        [RelayCommand]
        public async Task OnCVSLink()
        {
            // The click is logged before navigation is awaited, so it is recorded even when the
            // navigation does not complete.
            this.LogAnalyticsEvent(
                "Pharmacy (Mobile) - Click - FAQs CVS Caremark Link",
                "core_pharmacy_faqs-cvs-caremark-link",
                null);
            // The query parameter key is the name of BaseWebViewPageType, and its value is the CVS
            // member of that type.
            var navParams = new ShellNavigationQueryParameters
            {
                { nameof(BaseWebViewViewModel.BaseWebViewPageType), BaseWebViewViewModel.BaseWebViewPageType.CVS }
            };
            // Navigates by the route name "BaseWebViewPage" and passes the query parameters built
            // above.
            await GoToAsync("BaseWebViewPage", navParams);
        }

        /// <inheritdoc/>
        protected override void LogPageViewAnalyticsEvent()
        {
            this.LogAnalyticsEvent(
                "Pharmacy (Mobile) - View - FAQ",
                "core_pharmacy_faq_view",
                null);
        }

        /// <inheritdoc/>
        protected override void LogBackButtonAnalyticsEvent()
        {
            this.LogAnalyticsEvent(
                "Pharmacy (Mobile) - Click - FAQ Page Back",
                "core_pharmacy_faq-page-back-click",
                null);
        }

        /// <inheritdoc/>
        public override async Task InitializeAsync()
        {
            // LoadFAQs is synchronous, so the list is complete before the loading flag is cleared.
            this.LoadFAQs();
            // Awaiting an already completed task satisfies the async signature without waiting on
            // anything.
            await Task.CompletedTask;
            this.IsLoading = false;
        }

        private void LoadFAQs()
        {
            // The four entries follow the same pattern, with title keys numbered 1 to 4 and Q1 to
            // Q4 event pairs. Only the first entry uses ContentRichText; the other three use plain
            // ContentText resources.
            var faqs = new List<FAQExpanderModel>()
            {
                new FAQExpanderModel()
                {
                    // The title is held as a localized resource key rather than as literal text.
                    Title = new LocalizedString("Pharmacy_FAQPage_FAQ_Title1"),
                    ContentRichText = this.GetContentRichtext(),
                    HeapEventState = new Dictionary<ExpanderState, HeapEventInfo>()
                    {
                        { ExpanderState.Collapse, 
                            new HeapEventInfo() {
                                HeapEventName = "Pharmacy (Mobile) - Click - FAQs Q1 Accordion Close",
                                HeapUXTarget = "core_pharmacy_faqs-q1-accordion-close-click"
                            }
                        },
                        { ExpanderState.Expand,
                            new HeapEventInfo() {
                                HeapEventName = "Pharmacy (Mobile) - Click - FAQs Q1 Accordion Open",
                                HeapUXTarget = "core_pharmacy_faqs-q1-accordion-open-click"
                            }
                        },

                    }
                },
                new FAQExpanderModel()
                {
                    Title = new LocalizedString("Pharmacy_FAQPage_FAQ_Title2"),
                    ContentText = new LocalizedString("Pharmacy_FAQPage_FAQ_Description2"),
                    HeapEventState = new Dictionary<ExpanderState, HeapEventInfo>()
                    {
                        { ExpanderState.Collapse,
                            new HeapEventInfo() {
                                HeapEventName = "Pharmacy (Mobile) - Click - FAQs Q2 Accordion Close",
                                HeapUXTarget = "core_pharmacy_faqs-q2-accordion-close-click"
                            }
                        },
                        { ExpanderState.Expand,
                            new HeapEventInfo() {
                                HeapEventName = "Pharmacy (Mobile) - Click - FAQs Q2 Accordion Open",
                                HeapUXTarget = "core_pharmacy_faqs-q2-accordion-open-click"
                            }
                        },

                    }
                },
                new FAQExpanderModel()
                {
                    Title = new LocalizedString("Pharmacy_FAQPage_FAQ_Title3"),
                    ContentText = new LocalizedString("Pharmacy_FAQPage_FAQ_Description3"),
                    HeapEventState = new Dictionary<ExpanderState, HeapEventInfo>()
                    {
                        { ExpanderState.Collapse,
                            new HeapEventInfo() {
                                HeapEventName = "Pharmacy (Mobile) - Click - FAQs Q3 Accordion Close",
                                HeapUXTarget = "core_pharmacy_faqs-q3-accordion-close-click"
                            }
                        },
                        { ExpanderState.Expand,
                            new HeapEventInfo() {
                                HeapEventName = "Pharmacy (Mobile) - Click - FAQs Q3 Accordion Open",
                                HeapUXTarget = "core_pharmacy_faqs-q3-accordion-open-click"
                            }
                        },

                    }
                },
                new FAQExpanderModel()
                {
                    Title = new LocalizedString("Pharmacy_FAQPage_FAQ_Title4"),
                    ContentText = new LocalizedString("Pharmacy_FAQPage_FAQ_Description4"),
                    HeapEventState = new Dictionary<ExpanderState, HeapEventInfo>()
                    {
                        { ExpanderState.Collapse,
                            new HeapEventInfo() {
                                HeapEventName = "Pharmacy (Mobile) - Click - FAQs Q4 Accordion Close",
                                HeapUXTarget = "core_pharmacy_faqs-q4-accordion-close-click"
                            }
                        },
                        { ExpanderState.Expand,
                            new HeapEventInfo() {
                                HeapEventName = "Pharmacy (Mobile) - Click - FAQs Q4 Accordion Open",
                                HeapUXTarget = "core_pharmacy_faqs-q4-accordion-open-click"
                            }
                        },

                    }
                },
            };

            // Wraps the finished list in a new observable collection, replacing any entries from
            // an earlier InitializeAsync call instead of appending to them.
            this.Faqs = new ObservableCollection<FAQExpanderModel>(faqs);
        }

        /// <summary>
        /// Returns three spans in reading order: normal text in the Gray-700 color, a link, and
        /// more Gray-700 text. Each span comes from its own resource key, from Part1 to Part3.
        /// </summary>
        private FormattedString GetContentRichtext()
        {
            // The link span takes CVSLinkCommand from this instance, so tapping the link runs
            // OnCVSLink and logs the CVS link event.
            return new FormattedString()
            {
                Spans =
            {
                LocalizedSpanHelper.CreateNormalSpan(
                    new LocalizedString("Pharmacy_FAQPage_FAQ_Description1_Part1"),
                    "Gray-700"),

                LocalizedSpanHelper.CreateLinkSpan(
                    new LocalizedString("Pharmacy_FAQPage_FAQ_Description1_Part2"),
                    command: this.CVSLinkCommand,
                    true),

                LocalizedSpanHelper.CreateNormalSpan(
                    new LocalizedString("Pharmacy_FAQPage_FAQ_Description1_Part3"),
                    "Gray-700"),
            }
            };
        }
    }
}
