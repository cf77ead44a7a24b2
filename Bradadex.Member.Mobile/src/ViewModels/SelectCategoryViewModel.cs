/*
 * Runs the category step of a well-being reimbursement flow. InitializeAsync builds the category
 * list, re-selects the category already stored on the shared ReimbursementRequest, and then clears
 * IsLoading. The expand and select commands update the list's IsExpanded and IsSelected flags and
 * log per-category analytics from each item's HeapEventState table. OnContinue navigates to the
 * date and cost page only when some category is selected. UpdateReimbursementValues writes the
 * first selected category back to the request.
 */
using System.Collections.ObjectModel;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using Bradadex.Member.Mobile.Messages;
using Bradadex.Member.Mobile.Models;
using Bradadex.Member.Mobile.Models.Observables;
using Bradadex.Member.Mobile.Services;
using Bradadex.Member.Mobile.Services.Dialogs;

namespace Bradadex.Member.Mobile.ViewModels;

public partial class SelectCategoryViewModel : WellBeingViewModelBase
{
    /// <summary>
    /// OnContinue sets this to true when no category is selected, and any call to
    /// OnCategorySelectItem sets it back to false.
    /// </summary>
    [ObservableProperty]
    private bool _showValidationError;

    /// <summary>
    /// LoadCategories replaces this collection as a whole instead of adding to it, so bindings see
    /// one property change and not item-by-item collection changes.
    /// </summary>
    [ObservableProperty]
    private ObservableCollection<WellBeingCategoryExpanderModel> _categories = [];

    /// <summary>
    /// Used only in InitializeAsync, to broadcast the category restored from the request.
    /// </summary>
    private readonly IMessengerWrapper _messenger;

    public SelectCategoryViewModel(
        ICommunicationService communicationService,
        ITestableLogger<SelectCategoryViewModel> logger,
        INavigationService navigationService,
        IAnalyticsService analyticsService,
        IDialogService dialogService,
        ILocalizationManager localizationManager,
        IMessengerWrapper messenger) : base(communicationService, logger, navigationService, analyticsService, dialogService, localizationManager)
    {
        // Stays true from construction until InitializeAsync has loaded the list and restored any
        // earlier selection.
        IsLoading = true;
        _messenger = messenger;
    }

    [RelayCommand]
    private async Task OnContinue()
    {
        // The click is logged before validation, so a tap that fails validation and does not
        // navigate is still counted.
        LogAnalyticsEvent(
            "Well-Being Reimbursements (Mobile) - Click - Select Category Continue Click",
            "core_well-being-reimbursements_select-category-continue-click");

        // All returns true on an empty collection. If Categories has no items, for example before
        // InitializeAsync has run, the error is shown and navigation is blocked. With five items
        // and none selected, All is true and the method returns here.
        ShowValidationError = Categories.All(x => x.IsSelected is false);
        if (ShowValidationError is true)
        {
            return;
        }

        await GoToAsync("DateAndCostPage");
    }

    [RelayCommand]
    private void OnCategoryExpandedItem(WellBeingCategoryExpanderModel expandedCategory)
    {
        // A null argument leaves every item's expansion state unchanged and logs nothing.
        if (expandedCategory is null)
            return;

        // Items are matched by their localized title text, not by their Category string. The
        // matching item toggles and every other item collapses, which gives accordion behaviour.
        // Two items with the same displayed text would toggle together.
        foreach (var category in Categories)
        {
            if (category.Title?.Value == expandedCategory.Title?.Value)
            {
                category.IsExpanded = !category.IsExpanded;
            }
            else
            {
                category.IsExpanded = false;
            }
        }

        // This is read after the loop. When the argument is the list's own instance, it holds the
        // toggled value: a collapsed item that was tapped now reads true and maps to Expand.
        var expanderState = expandedCategory.IsExpanded
            ? ExpanderState.Expand
            : ExpanderState.Collapse;

        // An event is logged only when the table has an entry for this state and that entry has
        // both a name and a target. Otherwise nothing is logged.
        if (expandedCategory.HeapEventState is not null && expandedCategory.HeapEventState.TryGetValue(expanderState, out var eventInfo)
            && eventInfo is not null && eventInfo.HeapEventName is not null && eventInfo.HeapUXTarget is not null)
        {
            LogAnalyticsEvent(
                eventInfo.HeapEventName,
                eventInfo.HeapUXTarget);
        }
    }

    [RelayCommand]
    private void OnCategorySelectItem(WellBeingCategoryExpanderModel selectedCategory)
    {
        // A null argument changes no selection, leaves the validation error as it is, and logs
        // nothing.
        if (selectedCategory is null)
            return;

        foreach (var category in Categories)
        {
            // This keeps a single choice: the match is selected and every other selected item is
            // cleared. A DeSelect event is logged only for an item that was selected before.
            // Tapping the item that is already selected emits no DeSelect, but Select is logged
            // again.
            if (category.Title?.Value == selectedCategory.Title?.Value)
            {
                category.IsSelected = true;
            }
            else if (category.IsSelected)
            {
                category.IsSelected = false;
                LogAnalyticsCategoryEvent(category, ExpanderState.DeSelect);
            }
        }

        // Any valid tap clears the validation message at once, without waiting for the next
        // Continue.
        ShowValidationError = false;

        // This runs after the loop, so the DeSelect event for the old item always comes before the
        // Select event for the new one.
        LogAnalyticsCategoryEvent(selectedCategory, ExpanderState.Select);
    }

    /// <summary>
    /// The base class hooks are overridden to supply this page's fixed event name and target for
    /// page views and the back and close buttons.
    /// </summary>
    protected override void LogPageViewAnalyticsEvent() =>
        LogAnalyticsEvent("Well-Being Reimbursements (Mobile) - View - Select Category Page", "core_well-being-reimbursements_select-category-view");

    protected override void LogBackButtonAnalyticsEvent() =>
        LogAnalyticsEvent("Well-Being Reimbursements (Mobile) - Click - Select Category Back", "core_well-being-reimbursements_select-category-back-click");

    protected override void LogCloseButtonAnalyticsEvent() =>
        LogAnalyticsEvent("Well-Being Reimbursements (Mobile) - Click - Select Category Close", "core_well-being-reimbursements_select-category-close-click");

    public override async Task InitializeAsync()
    {

        // A new list replaces any earlier one, so selection and expansion from a previous visit
        // are lost here. They are partly restored from the request below.
        LoadCategories();

        // The comparison is ordinal and case-insensitive on the localized title text. When the
        // request holds no category, the right side is null, and string.Equals then matches only
        // an item whose own title value is also null.
        var category = Categories?.FirstOrDefault(x => string.Equals(x.Title?.Value, ReimbursementRequest.Category?.Title?.Value, StringComparison.OrdinalIgnoreCase));
        if (category is not null)
        {
            // The flag is set directly rather than through OnCategorySelectItem, so restoring a
            // selection logs no Select event and deselects nothing else.
            category.IsSelected = true;
            // The restored item is sent as a message so that listeners outside this view model can
            // react to it, for example to show it as chosen.
            _messenger.Send(category);
        }
        // Awaiting a completed task keeps the async override while the body itself runs
        // synchronously.
        await Task.CompletedTask;

        // Loading is cleared only after the list exists and any earlier selection has been
        // reapplied.
        IsLoading = false;
    }

    protected override void UpdateReimbursementValues()
    {
        // FirstOrDefault picks the first selected item in list order. If nothing is selected, the
        // request's Category becomes null and any earlier value is overwritten.
        ReimbursementRequest.Category = Categories?.FirstOrDefault(x => x.IsSelected);
    }

    /// <summary>
    /// This is the shared analytics lookup for Select and DeSelect. A missing table, a missing
    /// state key, or a null name or target makes the call do nothing.
    /// </summary>
    private void LogAnalyticsCategoryEvent(WellBeingCategoryExpanderModel selectedCategory, ExpanderState expanderState)
    {
        if (selectedCategory.HeapEventState is not null && selectedCategory.HeapEventState.TryGetValue(expanderState, out var eventInfo)
            && eventInfo is not null && eventInfo.HeapEventName is not null && eventInfo.HeapUXTarget is not null)
        {
            LogAnalyticsEvent(
                eventInfo.HeapEventName,
                eventInfo.HeapUXTarget);
        }
    }

    /// <summary>
    /// Builds the list in display order: Social, Surroundings, Physical, Financial when eligible,
    /// and Mind and Spirit last. That gives four or five items. Each item has four analytics
    /// entries keyed by Collapse, Expand, Select and DeSelect, which the commands above look up.
    /// </summary>
    private void LoadCategories()
    {
        var categories = new List<WellBeingCategoryExpanderModel>
        {
            new()
            {
                // Category stores the enum member's name as a string. The commands and
                // InitializeAsync still identify items by Title text, so changing a title resource
                // key changes which items count as the same category.
                Icon = "reimbursement_social",
                Title = new LocalizedString("WellBeing_Social_Text"),
                Category = WellBeingCategory.Social.ToString(),
                SubTitle = new LocalizedString("WellBeing_Category_Social_SubTitle"),
                ContentDescription = new LocalizedString("WellBeing_Social_Description"),
                HeapEventState = new()
                {
                    [ExpanderState.Collapse] = new()
                     {
                         HeapEventName = "Well-Being Reimbursements (Mobile) - Click - Select Category Social Accordion Close",
                         HeapUXTarget = "core_well-being-reimbursements_select-category-social-accordion-close-click"
                     },
                    [ExpanderState.Expand] = new()
                     {
                         HeapEventName = "Well-Being Reimbursements (Mobile) - Click - Select Category Social Accordion Open",
                         HeapUXTarget = "core_well-being-reimbursements_select-category-social-accordion-open-click"
                     },
                    [ExpanderState.Select] = new()
                     {
                         HeapEventName = "Well-Being Reimbursements (Mobile) - Click - Select Category Social Select",
                         HeapUXTarget = "core_well-being-reimbursements_select-category-social-select-click"
                     },
                    [ExpanderState.DeSelect] = new()
                     {
                         HeapEventName = "Well-Being Reimbursements (Mobile) - Click - Select Category Social Deselect",
                         HeapUXTarget = "core_well-being-reimbursements_select-category-social-deselect-click"
                     },
                }
            },
            new()
            {
                Icon = "reimbursement_surroundings",
                Title = new LocalizedString("WellBeing_Surroundings_Text"),
                Category = WellBeingCategory.Surroundings.ToString(),
                SubTitle = new LocalizedString("WellBeing_Category_Surroundings_SubTitle"),
                ContentDescription = new LocalizedString("WellBeing_Surroundings_Description"),
                HeapEventState = new()
                {
                    [ExpanderState.Collapse] = new()
                     {
                         HeapEventName = "Well-Being Reimbursements (Mobile) - Click - Select Category Surroundings Accordion Close",
                         HeapUXTarget = "core_well-being-reimbursements_select-category-surroundings-accordion-close-click"
                     },
                    [ExpanderState.Expand] = new()
                     {
                         HeapEventName = "Well-Being Reimbursements (Mobile) - Click - Select Category Surroundings Accordion Open",
                         HeapUXTarget = "core_well-being-reimbursements_select-category-surroundings-accordion-open-click"
                     },
                    [ExpanderState.Select] = new()
                     {
                         HeapEventName = "Well-Being Reimbursements (Mobile) - Click - Select Category Surroundings Select",
                         HeapUXTarget = "core_well-being-reimbursements_select-category-surroundings-select-click"
                     },
                    [ExpanderState.DeSelect] = new()
                     {
                         HeapEventName = "Well-Being Reimbursements (Mobile) - Click - Select Category Surroundings Deselect",
                         HeapUXTarget = "core_well-being-reimbursements_select-category-surroundings-deselect-click"
                     },
                }
            },
            new()
            {
                Icon = "reimbursement_physical",
                Title = new LocalizedString("WellBeing_Physical_Text"),
                Category = WellBeingCategory.Physical.ToString(),
                SubTitle = new LocalizedString("WellBeing_Category_Physical_SubTitle"),
                ContentDescription = new LocalizedString("WellBeing_Physical_Description"),
                HeapEventState = new()
                {
                    [ExpanderState.Collapse] = new()
                     {
                         HeapEventName = "Well-Being Reimbursements (Mobile) - Click - Select Category Physical Accordion Close",
                         HeapUXTarget = "core_well-being-reimbursements_select-category-physical-accordion-close-click"
                     },
                    [ExpanderState.Expand] = new()
                     {
                         HeapEventName = "Well-Being Reimbursements (Mobile) - Click - Select Category Physical Accordion Open",
                         HeapUXTarget = "core_well-being-reimbursements_select-category-physical-accordion-open-click"
                     },
                    [ExpanderState.Select] = new()
                     {
                         HeapEventName = "Well-Being Reimbursements (Mobile) - Click - Select Category Physical  Select",
                         HeapUXTarget = "core_well-being-reimbursements_select-category-physical-select-click"
                     },
                    [ExpanderState.DeSelect] = new()
                     {
                         HeapEventName = "Well-Being Reimbursements (Mobile) - Click - Select Category Physical Deselect",
                         HeapUXTarget = "core_well-being-reimbursements_select-category-physical-deselect-click"
                     },
                }
            }
        };

        // The Financial entry is added only when the request reports eligibility. It is placed
        // before Mind and Spirit, so it becomes the fourth item when present.
        if (ReimbursementRequest.IsEligibleForFinicalReimbursement)
        {
            categories.Add(new WellBeingCategoryExpanderModel
                {
                    Icon = "reimbursement_financial",
                    Title = new LocalizedString("WellBeing_Financial_Text"),
                    Category = WellBeingCategory.Financial.ToString(),
                    SubTitle = new LocalizedString("WellBeing_Category_Financial_SubTitle"),
                    ContentDescription = new LocalizedString("WellBeing_Financial_Description"),
                    HeapEventState = new()
                    {
                        [ExpanderState.Collapse] = new()
                         {
                             HeapEventName = "Well-Being Reimbursements (Mobile) - Click - Select Category Financial Accordion Close",
                             HeapUXTarget = "core_well-being-reimbursements_select-category-financial-accordion-close-click"
                         },
                        [ExpanderState.Expand] = new()
                         {
                             HeapEventName = "Well-Being Reimbursements (Mobile) - Click - Select Category Financial Accordion Open",
                             HeapUXTarget = "core_well-being-reimbursements_select-category-financial-accordion-open-click"
                         },
                        [ExpanderState.Select] = new()
                         {
                             HeapEventName = "Well-Being Reimbursements (Mobile) - Click - Select Category Financial Select",
                             HeapUXTarget = "core_well-being-reimbursements_select-category-financial-select-click"
                         },
                        [ExpanderState.DeSelect] = new()
                         {
                             HeapEventName = "Well-Being Reimbursements (Mobile) - Click - Select Category Financial Deselect",
                             HeapUXTarget = "core_well-being-reimbursements_select-category-financial-deselect-click"
                         },
                    }
                });
        }


        // Mind and Spirit is added after the optional Financial entry, so it always stays last in
        // the list.
        categories.Add(
            new WellBeingCategoryExpanderModel
            {
                Icon = "reimbursement_mind_spirit",
                Title = new LocalizedString("WellBeing_Mind_Spirit_Text"),
                Category = WellBeingCategory.MindSpirit.ToString(),
                SubTitle = new LocalizedString("WellBeing_Category_Mind_SubTitle"),
                ContentDescription = new LocalizedString("WellBeing_Mind_Spirit_Description"),
                HeapEventState = new()
                {
                    [ExpanderState.Collapse] = new()
                     {
                         HeapEventName = "Well-Being Reimbursements (Mobile) - Click - Select Category Mind Accordion Close",
                         HeapUXTarget = "core_well-being-reimbursements_select-category-mind-accordion-close-click"
                     },
                    [ExpanderState.Expand] = new()
                     {
                         HeapEventName = "Well-Being Reimbursements (Mobile) - Click - Select Category Mind Accordion Open",
                         HeapUXTarget = "core_well-being-reimbursements_select-category-mind-accordion-open-click"
                     },
                    [ExpanderState.Select] = new()
                     {
                         HeapEventName = "Well-Being Reimbursements (Mobile) - Click - Select Category Mind Select",
                         HeapUXTarget = "core_well-being-reimbursements_select-category-mind-select-click"
                     },
                    [ExpanderState.DeSelect] = new()
                     {
                         HeapEventName = "Well-Being Reimbursements (Mobile) - Click - Select Category Mind Deselect",
                         HeapUXTarget = "core_well-being-reimbursements_select-category-mind-deselect-click"
                     }
                }
            }
        );

        // Assigning a new collection raises the generated property change. The view then rebinds
        // to the whole list, whose items all start unselected and collapsed.
        Categories = new ObservableCollection<WellBeingCategoryExpanderModel>(categories);
    }
}
