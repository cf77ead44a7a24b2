/*
 * Builds a fixed list of localized FAQ entries for a prepaid expense benefit screen and exposes it
 * as an observable collection that an expander-based view binds to. The constructor marks the view
 * model as loading, and InitializeAsync then fills the list synchronously through LoadFAQs and
 * clears that flag. Some answers are plain localized text, one adds bullet lines, and four are
 * formatted strings built from normal, bold and link spans. Two relay commands serve the view: one
 * logs an analytics event when an answer is expanded, and the other opens an activation web page,
 * which is also the target of the link span inside the second answer.
 */
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using HeapInc.Maui;
using Bradadex.Member.Mobile.Models;
using Bradadex.Member.Mobile.Models.Observables;
using Bradadex.Member.Mobile.Services;
using Bradadex.Member.Mobile.Services.BrowserExtended;
using System.Collections.ObjectModel;

namespace Bradadex.Member.Mobile.ViewModels;

public partial class NationsPrepaidExpenseFAQViewModel : ViewModelBase
{

    /// <summary>
    /// Injected browser abstraction, used only by OpenNationsBenefitsActivateUrl so that opening
    /// the page can be swapped out in tests.
    /// </summary>
    private readonly ITestableBrowser _testableBrowser;

    /// <summary>
    /// The toolkit generates a notifying NationsPrepaidExpenseFAQs property from this field. The
    /// empty initial collection gives bindings a non-null list before InitializeAsync runs.
    /// </summary>
    [ObservableProperty]
    private ObservableCollection<FAQExpanderModel> _nationsPrepaidExpenseFAQs = new ObservableCollection<FAQExpanderModel>();

    public NationsPrepaidExpenseFAQViewModel(
        ICommunicationService communicationService, 
        ITestableLogger<NationsPrepaidExpenseFAQViewModel> logger,
        INavigationService navigationService,
        IAnalyticsService analyticsService,
        ITestableBrowser testableBrowser)
        : base (communicationService, logger, navigationService, analyticsService: analyticsService)
    {
        // Set here so the view shows its loading state from the first binding until
        // InitializeAsync has assigned the list.
        IsLoading = true;
        _testableBrowser = testableBrowser;
    }

    /// <summary>
    /// No real asynchronous work happens here, because LoadFAQs completes synchronously. If it
    /// throws, IsLoading is never reset and stays true.
    /// </summary>
    public override async Task InitializeAsync()
    {
        LoadFAQs();
        // Awaiting an already completed task does not yield, so IsLoading is cleared on the same
        // call path right after the list is set.
        await Task.CompletedTask;
        IsLoading = false;
    }

    /// <summary>
    /// Builds twelve entries in display order, and the numbers in the resource keys and helper
    /// names match each entry's position. Each entry sets either ContentText or ContentRichText,
    /// except entry seven, which sets ContentText plus BulletPoints. Entries two, three, five and
    /// twelve use the span builders below.
    /// </summary>
    private void LoadFAQs()
    {
        var faqs = new List<FAQExpanderModel>
        {
            new FAQExpanderModel
            {
                Title = new LocalizedString("BenefitsAndCoverage_NationsBenefitCard_FAQ_Title1"),
                ContentText = new LocalizedString("BenefitsAndCoverage_NationsBenefitCard_FAQ_Description1"),
            },
            new FAQExpanderModel
            {
                Title = new LocalizedString("BenefitsAndCoverage_NationsBenefitCard_FAQ_Title2"),
                ContentRichText = GetContentRichFAQDescription2(),
            },
            new FAQExpanderModel
            {
                Title = new LocalizedString("BenefitsAndCoverage_NationsBenefitCard_FAQ_Title3"),
                ContentRichText = GetContentRichFAQDescription3(),
            },
            new FAQExpanderModel
            {
                Title = new LocalizedString("BenefitsAndCoverage_NationsBenefitCard_FAQ_Title4"),
                ContentText = new LocalizedString("BenefitsAndCoverage_NationsBenefitCard_FAQ_Description4"),
            },
            new FAQExpanderModel
            {
                Title = new LocalizedString("BenefitsAndCoverage_NationsBenefitCard_FAQ_Title5"),
                ContentRichText = GetContentRichFAQDescription5(),
            },
            new FAQExpanderModel
            {
                Title = new LocalizedString("BenefitsAndCoverage_NationsBenefitCard_FAQ_Title6"),
                ContentText = new LocalizedString("BenefitsAndCoverage_NationsBenefitCard_FAQ_Description6"),
            },
            new FAQExpanderModel
            {
                Title = new LocalizedString("BenefitsAndCoverage_NationsBenefitCard_FAQ_Title7"),
                ContentText = new LocalizedString("BenefitsAndCoverage_NationsBenefitCard_FAQ_Description7"),
                BulletPoints = new ObservableCollection<BulletModel>
                {
                    new BulletModel
                    {
                        // With an empty header, the bullet group shows only its four lines beneath
                        // the entry's answer text.
                        Header = LocalizedString.Empty,
                        BulletText = new ObservableCollection<BulletTextModel>
                        {
                            new BulletTextModel { Text = new LocalizedString("BenefitsAndCoverage_NationsBenefitCard_FAQ_Description7_Line1") },
                            new BulletTextModel { Text = new LocalizedString("BenefitsAndCoverage_NationsBenefitCard_FAQ_Description7_Line2") },
                            new BulletTextModel { Text = new LocalizedString("BenefitsAndCoverage_NationsBenefitCard_FAQ_Description7_Line3") },
                            new BulletTextModel { Text = new LocalizedString("BenefitsAndCoverage_NationsBenefitCard_FAQ_Description7_Line4") }
                        }
                    }
                }
            },
            new FAQExpanderModel
            {
                Title = new LocalizedString("BenefitsAndCoverage_NationsBenefitCard_FAQ_Title8"),
                ContentText = new LocalizedString("BenefitsAndCoverage_NationsBenefitCard_FAQ_Description8"),
            },
            new FAQExpanderModel
            {
                Title = new LocalizedString("BenefitsAndCoverage_NationsBenefitCard_FAQ_Title9"),
                ContentText = new LocalizedString("BenefitsAndCoverage_NationsBenefitCard_FAQ_Description9"),
            },
             new FAQExpanderModel
            {
                Title = new LocalizedString("BenefitsAndCoverage_NationsBenefitCard_FAQ_Title10"),
                ContentText = new LocalizedString("BenefitsAndCoverage_NationsBenefitCard_FAQ_Description10"),
            },
            new FAQExpanderModel
            {
                Title = new LocalizedString("BenefitsAndCoverage_NationsBenefitCard_FAQ_Title11"),
                ContentText = new LocalizedString("BenefitsAndCoverage_NationsBenefitCard_FAQ_Description11"),
            },
            new FAQExpanderModel
            {
                Title = new LocalizedString("BenefitsAndCoverage_NationsBenefitCard_FAQ_Title12"),
                ContentRichText = GetContentRichFAQDescription12(),
            },
        };
        // Assigning a new collection through the generated property raises one property-changed
        // notification rather than one collection change per item.
        NationsPrepaidExpenseFAQs = new ObservableCollection<FAQExpanderModel>(faqs);
    }

    /// <summary>
    /// Produces text, bold, text, a tappable link, then text. Normal spans pass the "Gray-700"
    /// color key and bold spans pass none. The link refers to the generated
    /// OpenNationsBenefitsActivateUrlCommand, which already exists because LoadFAQs runs from
    /// InitializeAsync after construction.
    /// </summary>
    private FormattedString GetContentRichFAQDescription2()
    {
        return new FormattedString
        {
            Spans =
                {
                    Helpers.LocalizedSpanHelper.CreateNormalSpan(new LocalizedString("BenefitsAndCoverage_NationsBenefitCard_FAQ_Description2_Line1"), "Gray-700"),
                    Helpers.LocalizedSpanHelper.CreateBoldSpan(new LocalizedString("BenefitsAndCoverage_NationsBenefitCard_FAQ_Description2_Line2")),
                    Helpers.LocalizedSpanHelper.CreateNormalSpan(new LocalizedString("BenefitsAndCoverage_NationsBenefitCard_FAQ_Description2_Line3"), "Gray-700"),
                    Helpers.LocalizedSpanHelper.CreateLinkSpan(new LocalizedString("BenefitsAndCoverage_NationsBenefitCard_FAQ_Description2_Line4"), OpenNationsBenefitsActivateUrlCommand),
                    Helpers.LocalizedSpanHelper.CreateNormalSpan(new LocalizedString("BenefitsAndCoverage_NationsBenefitCard_FAQ_Description2_Line5"), "Gray-700")
                }
        };
    }

    /// <summary>
    /// Alternates normal and bold spans and closes with the shared Common_Period resource. As a
    /// result, the sentence ends in normal style after the last bold segment.
    /// </summary>
    private FormattedString GetContentRichFAQDescription3()
    {
        return new FormattedString
        {
            Spans =
                {
                    Helpers.LocalizedSpanHelper.CreateNormalSpan(new LocalizedString("BenefitsAndCoverage_NationsBenefitCard_FAQ_Description3_Line1"), "Gray-700"),
                    Helpers.LocalizedSpanHelper.CreateBoldSpan(new LocalizedString("BenefitsAndCoverage_NationsBenefitCard_FAQ_Description3_Line2")),
                    Helpers.LocalizedSpanHelper.CreateNormalSpan(new LocalizedString("BenefitsAndCoverage_NationsBenefitCard_FAQ_Description3_Line3"), "Gray-700"),
                    Helpers.LocalizedSpanHelper.CreateBoldSpan(new LocalizedString("BenefitsAndCoverage_NationsBenefitCard_FAQ_Description3_Line4")),
                    Helpers.LocalizedSpanHelper.CreateNormalSpan(new LocalizedString("Common_Period"), "Gray-700")
                }
        };
    }

    /// <summary>
    /// Eight spans alternate normal and bold, starting normal and ending bold. Reading order
    /// follows Line1 through Line8, so inserting a segment means renumbering the later keys and
    /// keeping the alternation in step.
    /// </summary>
    private FormattedString GetContentRichFAQDescription5()
    {
        return new FormattedString
        {
            Spans =
                {
                    Helpers.LocalizedSpanHelper.CreateNormalSpan(new LocalizedString("BenefitsAndCoverage_NationsBenefitCard_FAQ_Description5_Line1"), "Gray-700"),
                    Helpers.LocalizedSpanHelper.CreateBoldSpan(new LocalizedString("BenefitsAndCoverage_NationsBenefitCard_FAQ_Description5_Line2")),
                    Helpers.LocalizedSpanHelper.CreateNormalSpan(new LocalizedString("BenefitsAndCoverage_NationsBenefitCard_FAQ_Description5_Line3"), "Gray-700"),
                    Helpers.LocalizedSpanHelper.CreateBoldSpan(new LocalizedString("BenefitsAndCoverage_NationsBenefitCard_FAQ_Description5_Line4")),
                    Helpers.LocalizedSpanHelper.CreateNormalSpan(new LocalizedString("BenefitsAndCoverage_NationsBenefitCard_FAQ_Description5_Line5"), "Gray-700"),
                    Helpers.LocalizedSpanHelper.CreateBoldSpan(new LocalizedString("BenefitsAndCoverage_NationsBenefitCard_FAQ_Description5_Line6")),
                    Helpers.LocalizedSpanHelper.CreateNormalSpan(new LocalizedString("BenefitsAndCoverage_NationsBenefitCard_FAQ_Description5_Line7"), "Gray-700"),
                    Helpers.LocalizedSpanHelper.CreateBoldSpan(new LocalizedString("BenefitsAndCoverage_NationsBenefitCard_FAQ_Description5_Line8"))
                }
        };
    }

    /// <summary>
    /// A normal lead-in followed by one bold segment.
    /// </summary>
    private FormattedString GetContentRichFAQDescription12()
    {
        return new FormattedString
        {
            Spans =
                {
                    Helpers.LocalizedSpanHelper.CreateNormalSpan(new LocalizedString("BenefitsAndCoverage_NationsBenefitCard_FAQ_Description12_Line1"), "Gray-700"),
                    Helpers.LocalizedSpanHelper.CreateBoldSpan(new LocalizedString("BenefitsAndCoverage_NationsBenefitCard_FAQ_Description12_Line2"))
                }
        };
    }

    /// <summary>
    /// Called by the view with the expander's model. The source joins the page's ScreenName with
    /// ".FAQExpanded", so a screen name "X" gives "X.FAQExpanded". The event state is read from the
    /// tapped model, so what gets logged depends on that model's HeapEventState. A null argument
    /// would throw when that state is read.
    /// </summary>
    [RelayCommand]
    private void OnFAQExpandedChanged(FAQExpanderModel faqExpander)
    {
        var source = $"{Views.NationsPrepaidExpenseFAQPage.ScreenName}.FAQExpanded";
        var eventState = faqExpander.HeapEventState;
        HeapService.LogChasePointEvent(HeapEventConstants.MemberAccount.Expand.Id, source, eventState);
    }

    /// <summary>
    /// Generates the async OpenNationsBenefitsActivateUrlCommand, and the link span in the second
    /// answer is the caller shown here. The fixed address is opened through the injected browser
    /// rather than directly.
    /// </summary>
    [RelayCommand]
    private async Task OpenNationsBenefitsActivateUrl()
    {
        await _testableBrowser.OpenAsync(@"https://benefitcard.example/Activate");
    }
}
