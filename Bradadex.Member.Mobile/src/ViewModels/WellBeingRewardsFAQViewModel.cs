/*
 * Shows a fixed list of three Well-Being rewards FAQ entries as expandable items and logs an
 * analytics event whenever one is opened or closed. The constructor marks the page as loading, and
 * InitializeAsync builds the list synchronously, replaces RewardFAQs with it and clears the flag.
 * Each entry holds its own collapse and expand event names in HeapEventState. OnFAQExpandedChanged
 * reads those names back to match the entry's current IsExpanded value. The entries use three
 * content styles: plain text, text followed by a bullet list, and a rich-text FormattedString.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Threading.Tasks;
using Microsoft.Maui.Controls;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using Bradadex.Member.Mobile.Helpers;
using Bradadex.Member.Mobile.Models;
using Bradadex.Member.Mobile.Models.Observables;
using Bradadex.Member.Mobile.Services;

namespace Bradadex.Member.Mobile.ViewModels
{
    public partial class WellBeingRewardsFAQViewModel : ViewModelBase
    {
        /// <summary>
        /// Null is passed for the base class's family service argument, since this page takes no
        /// family service.
        /// </summary>
        public WellBeingRewardsFAQViewModel(ICommunicationService communicationService, ITestableLogger<WellBeingRewardsFAQViewModel> logger, INavigationService navigationService, IAnalyticsService analyticsService) : base(communicationService, logger, navigationService, null, analyticsService)
        {
            // Loading is shown from construction until InitializeAsync has filled RewardFAQs.
            IsLoading = true;
        }
        /// <summary>
        /// Starts as an empty collection, so bindings see no items rather than null before
        /// InitializeAsync runs.
        /// </summary>
        [ObservableProperty]
        private ObservableCollection<FAQExpanderModel> _rewardFAQs = new();

        /// <summary>
        /// Bound to an expander's state change; it only logs analytics and does not change the
        /// item.
        /// </summary>
        [RelayCommand]
        private void OnFAQExpandedChanged(FAQExpanderModel faqExpander)
        {
            // Entries without event data are skipped, so an FAQ added without HeapEventState is
            // ignored silently.
            if (faqExpander.HeapEventState == null)
                return;

            // IsExpanded is read when the command runs: true picks the Expand event and false
            // picks the Collapse event.
            var state = faqExpander.IsExpanded ? ExpanderState.Expand : ExpanderState.Collapse;

            // A missing key, or an entry with a null name or target, logs nothing instead of
            // sending a partial event.
            if (faqExpander.HeapEventState.TryGetValue(state, out HeapEventInfo? heapEventInfo))
            {
                if (heapEventInfo != null && heapEventInfo.HeapEventName != null && heapEventInfo.HeapUXTarget != null)
                {
                    LogAnalyticsEvent(heapEventInfo.HeapEventName, heapEventInfo.HeapUXTarget);
                }
            }
        }

        protected override void LogPageViewAnalyticsEvent()
        {
            LogAnalyticsEvent("Well-Being Vitality (Mobile) - View - FAQ Page", "core_well-being_vitality-faq-page-view");
        }
        protected override void LogBackButtonAnalyticsEvent()
        {
            LogAnalyticsEvent("Well-Being Vitality (Mobile) - Click - FAQ Page Back", "core_well-being_vitality-faq-page-back-click");
        }
        /// <summary>
        /// LoadFAQs is synchronous, and awaiting an already-completed task adds no delay, so
        /// IsLoading is cleared in the same pass that fills the list.
        /// </summary>
        public override async Task InitializeAsync()
        {
            LoadFAQs();
            await Task.CompletedTask;
            IsLoading = false;
        }

        /// <summary>
        /// The list is rebuilt on every call, so calling InitializeAsync again replaces the items
        /// and resets any expanded state they held.
        /// </summary>
        private void LoadFAQs()
        {
            var faqsVPU = new List<FAQExpanderModel>
            {
                new FAQExpanderModel
                {
                    // Each entry supplies both ExpanderState keys with its own question number in
                    // the event names, so opening and closing Q1, Q2 or Q3 are reported
                    // separately.
                    Title = new LocalizedString("WellBeing_Rewards_FAQ_Title1"),
                    ContentText = new LocalizedString("WellBeing_Rewards_FAQ_Description1"),
                    HeapEventState = new Dictionary<ExpanderState, HeapEventInfo>
                    {
                        {
                            ExpanderState.Collapse, new HeapEventInfo
                            {
                                HeapEventName = "Well-Being Vitality (Mobile) - Click - FAQ Q1 Accordion Close",
                                HeapUXTarget = "core_well-being_vitality-faq-q1-accordion-close-click"
                            }
                        },
                        {
                            ExpanderState.Expand, new HeapEventInfo
                            {
                                HeapEventName = "Well-Being Vitality (Mobile) - Click - FAQ Q1 Accordion Open",
                                HeapUXTarget = "core_well-being_vitality-faq-q1-accordion-open-click"
                            }
                        }
                    }
                },
               new FAQExpanderModel
                {
                    Title = new LocalizedString("WellBeing_Rewards_FAQ_Title2"),
                    ContentText = new LocalizedString("WellBeing_Rewards_FAQ_Description2"),
                    BulletPoints = new ObservableCollection<BulletModel>()
                    {
                        new BulletModel()
                        {
                            // A single bullet group with an empty header holds the four text
                            // lines, so Q2 shows its description followed by an unheaded list.
                            Header = LocalizedString.Empty,
                            BulletText =new ObservableCollection<BulletTextModel>()
                            {
                                new BulletTextModel
                                {
                                    Text = new LocalizedString("WellBeing_Rewards_FAQ_Description2_Line1"),
                                },
                                new BulletTextModel
                                {
                                    Text = new LocalizedString("WellBeing_Rewards_FAQ_Description2_Line2"),
                                },
                                new BulletTextModel
                                {
                                    Text = new LocalizedString("WellBeing_Rewards_FAQ_Description2_Line3"),
                                },
                                new BulletTextModel
                                {
                                    Text = new LocalizedString("WellBeing_Rewards_FAQ_Description2_Line4"),
                                }
                            }
                        }
                    },
                    HeapEventState = new Dictionary<ExpanderState, HeapEventInfo>
                    {
                        {
                            ExpanderState.Collapse, new HeapEventInfo
                            {
                                HeapEventName = "Well-Being Vitality (Mobile) - Click - FAQ Q2 Accordion Close",
                                HeapUXTarget = "core_well-being_vitality-faq-q2-accordion-close-click"
                            }
                        },
                        {
                            ExpanderState.Expand, new HeapEventInfo
                            {
                                HeapEventName = "Well-Being Vitality (Mobile) - Click - FAQ Q2 Accordion Open",
                                HeapUXTarget = "core_well-being_vitality-faq-q2-accordion-open-click"
                            }
                        }
                    }
                },
               new FAQExpanderModel
                {
                    Title =  new LocalizedString("WellBeing_Rewards_FAQ_Title3"),
                    ContentRichText = GetContentRichtext(),
                    HeapEventState = new Dictionary<ExpanderState, HeapEventInfo>
                    {
                        {
                            ExpanderState.Collapse, new HeapEventInfo
                            {
                                HeapEventName = "Well-Being Vitality (Mobile) - Click - FAQ Q3 Accordion Close",
                                HeapUXTarget = "core_well-being_vitality-faq-q3-accordion-close-click"
                            }
                        },
                        {
                            ExpanderState.Expand, new HeapEventInfo
                            {
                                HeapEventName = "Well-Being Vitality (Mobile) - Click - FAQ Q3 Accordion Open",
                                HeapUXTarget = "core_well-being_vitality-faq-q3-accordion-open-click"
                            }
                        }
                    }
                },
            };

            // Assigning a new collection, rather than adding to the existing one, raises the
            // property-change notification generated for RewardFAQs.
            RewardFAQs = new ObservableCollection<FAQExpanderModel>(faqsVPU);

        }

        /// <summary>
        /// Builds Q3's body from three localized spans in order; the middle span uses the "Primary"
        /// color key and the outer two use "Gray-700".
        /// </summary>
        private FormattedString GetContentRichtext()
        {
            // The spans are added through the Spans collection initializer, which keeps them in
            // the order written.
            var formattedString = new FormattedString
            {
                Spans =
                {
                    LocalizedSpanHelper.CreateNormalSpan(new LocalizedString("WellBeing_Rewards_FAQ_Description3_Line1"), "Gray-700"),
                     LocalizedSpanHelper.CreateNormalSpan(new LocalizedString("WellBeing_Rewards_FAQ_Description3_Line2"), "Primary"),
                      LocalizedSpanHelper.CreateNormalSpan(new LocalizedString("WellBeing_Rewards_FAQ_Description3_Line3"), "Gray-700")
                }
            };


            return formattedString;
        }
    }
}
