/*
 * Manages the search options used to choose a primary care provider. Each time the view goes idle
 * it rebuilds SearchOptions from the shared AppDataObject, refills the pick lists and writes the
 * model back. Validate then checks the fields that the chosen search mode needs. Each field check
 * runs through ValidatePropertyValue, which asks ValidationSummaryHelper for a verdict and then
 * clears or pops errors on the matching field, found by the retrieval helpers. Navigation goes
 * through CommonHelper with DataFlowWorkflow, and Receive accepts page data only from
 * GetPcpViewModel messages.
 */
using AutoMapper;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using CommunityToolkit.Mvvm.Messaging;
using Microsoft.Maui.ApplicationModel;
using Bradadex.Member.Mobile.Common.Helpers;
using Bradadex.Member.Mobile.Controls;
using Bradadex.Member.Mobile.Messages;
using Bradadex.Member.Mobile.Models;
using Bradadex.Member.Mobile.Models.PrimaryCareProvider;
using Bradadex.Member.Mobile.Views.PrimaryCareProvider;
using Bradadex.Services.MemberPortalApiInterface.ConfigApi.Client.Models;
using Shared.Models;
using System.Collections.ObjectModel;
using ValidationForFind = Bradadex.Member.Mobile.Models.ValidationForFind;
using ValidationFor = Bradadex.Member.Mobile.Models.ValidationForFind;

namespace Bradadex.Member.Mobile.ViewModels;

public partial class SelectPCPViewModel
{
    #region secondary properties

    #endregion secondary properties

    #region primary properties

    #endregion primary properties

    #region Commands

    /// <summary>
    /// Closes the search options overlay by moving it back to idle, handing on this method's name
    /// as the caller.
    /// </summary>
    [RelayCommand]
    private async Task TryCloseTmzpSearchOptionsOverlayAsync()
    {
        await TransitionOverlayToIdle(nameof(TryCloseTmzpSearchOptionsOverlayAsync));
    }

    #endregion Commands

    #region command actions

    #endregion command actions

    #region overrides

    /// <summary>
    /// Sets the listener flag between a begin and an end debug log entry.
    /// </summary>
    public override void OnLoaded()
    {
        Log.D(Common.Abstractions.Models.Common.debug, Common.Abstractions.Models.Common.begin, $"turning relaycommand listener to [true]");

        // So that I can listen to ZipCodeTextChangedCommand, ect.
        IsListenerOnCommands = true;

        Log.D(Common.Abstractions.Models.Common.debug, Common.Abstractions.Models.Common.end);
    }

    /// <summary>
    /// Rebuilds SearchOptions on every idle pass: AutoMapper maps the stored model to a new
    /// instance, placeholder picker texts become empty strings, and the option lists are refilled.
    /// </summary>
    public override void OnIdle()
    {
        var mapper = this.GetService<IMapper>();
        // A null state becomes empty, while county, city and zip code are compared with their
        // placeholder labels, so a County of "County of Residence" is stored as an empty string
        // and any other text is kept as it is.
        var valueForState = AppDataObject.State is null ? string.Empty : AppDataObject.State;
        var valueForCounty = AppDataObject.County == "County of Residence" ? string.Empty : AppDataObject.County;
        var valueForCity = AppDataObject.City == "City" ? string.Empty : AppDataObject.City;
        var valueForZipCode = AppDataObject.ZipCode == "Zip Code" ? string.Empty : AppDataObject.ZipCode;

        SearchOptions = mapper.Map<PCPSearchModel>(AppDataObject.PCPSearchModel);
        SearchOptions.State = valueForState;
        SearchOptions.County = valueForCounty;
        SearchOptions.ZipCode = AppDataObject.ZipCode == "Zip Code" ? string.Empty : valueForZipCode;
        SearchOptions.City = AppDataObject.City == "City" ? string.Empty : valueForCity;

        // The spread builds a new collection, so the picker does not share the holder's list
        // object.
        States = [.. ConfigApiClientHolder.States];

        // The first entry carries no radius value, only the "Mile Radius" label; the others are
        // radii from 5 to 500.
        MileRadiusOptions =
        [
            new(null, "Mile Radius"),
            new(5),
            new(10),
            new(25),
            new(50),
            new(75),
            new(100),
            new(250),
            new(500),
        ];

        // Creates one entry for every value of PCPSearchByOption.
        SearchByOptions =
        new ObservableCollection<EnumModel<PCPSearchByOption>>
        (
            Enum.GetValues<PCPSearchByOption>().Select(x => new EnumModel<PCPSearchByOption>(x))
        );

        // When a re-validation is requested, every field is checked once with isRun false. The
        // flag is then cleared so later idle passes skip this step.
        if (AppDataObject.IsValidatedReSearchOptions)
        {
            ValidatePropertyValue(ValidationFor.SearchByOption, SearchOptions?.SearchByOption?.Value, isRun: false);
            ValidatePropertyValue(ValidationFor.State, SearchOptions?.State, isRun: false);
            ValidatePropertyValue(ValidationFor.ZipCode, SearchOptions?.ZipCode, isRun: false);
            ValidatePropertyValue(ValidationFor.County, SearchOptions?.County, isRun: false);
            ValidatePropertyValue(ValidationFor.City, SearchOptions?.City, isRun: false);
            ValidatePropertyValue(ValidationFor.MileRadius, SearchOptions?.MileRadius?.MileRadiusOption, isRun: false);
            AppDataObject.IsValidatedReSearchOptions = false;
        }

        // The same SearchOptions instance is stored in both places, so later edits to it are seen
        // through the app data and the report alike.
        AppDataObject.PCPSearchModel = SearchOptions;
        AppDataObject.Report.PCPSearchModel = SearchOptions;
    }

    #endregion overrides

    #region workflow

    /// <summary>
    /// Uses the page type's name as the navigation target; for example, a page class named XPage is
    /// reached by the string "XPage".
    /// </summary>
    private async Task TransitionViewToLoaded<TTargetPage>(NavigationDictionary navParams, string? caller = null)
        where TTargetPage : APage
    {
        await TransitionViewToLoaded(typeof(TTargetPage).Name, navParams, caller);
    }

    /// <summary>
    /// The navigation is passed as a lambda, so CommonHelper invokes it as part of the
    /// DataFlowWorkflow transition rather than it running here.
    /// </summary>
    private async Task TransitionViewToLoaded(string targetPageName, NavigationDictionary navParams, string? caller = null)
    {
        await CommonHelper.TransitionViewToLoaded(DataFlowWorkflow, async () => await NonViewNavigationHelper.ToPageAsync(targetPageName, navParams), caller);
    }

    public void Receive(PCPSearchViewMessage message)
    {
        // The type check is exact, so a message with no sender, or one sent by a subclass of
        // GetPcpViewModel, is ignored.
        if (message.Sender == null || message.Sender.GetType() != typeof(GetPcpViewModel))
            return;

        AppDataObject.PageData = message.PageData;
    }
    #endregion workflow

    #region validations

    /// <summary>
    /// The search fields are plain strings: a field passes when it is set and the summary helper
    /// accepts it.
    /// </summary>
    private bool Validate()
    {
        // A null value fails at once without reaching the helper; the error text is discarded
        // because only the verdict is used.
        bool isValid(ValidationForFind validationFor, object? value) => value is not null && ValidationSummaryHelper.Validate(validationFor, value, SearchOptions, out _);
        SearchOptions.SearchByOption.Value = SearchOptions.SearchByOption.Value;

        // then validate
        ValidatePropertyValue(ValidationFor.County, SearchOptions.County);
        // County, radius and search mode get their error state refreshed whatever mode is picked;
        // these calls do not affect the value Validate returns.
        ValidatePropertyValue(ValidationFor.MileRadius, SearchOptions.MileRadius?.MileRadiusOption);
        ValidatePropertyValue(ValidationFor.SearchByOption, SearchOptions.SearchByOption.Value);

        // First Validate that SelectedOption is set
        if (SearchOptions.SearchByOption.Value == default)
            return false;

        // Validate zipcode if selected option is zipcode
        if (SearchOptions.SearchByOption.Value == PCPSearchByOption.ZipCode)
        {
            ValidatePropertyValue(ValidationFor.ZipCode, SearchOptions.ZipCode);
            // The && operator stops at the first failure: with ZipCode chosen and no radius
            // picked, the zip code is never checked and false is returned.
            return isValid(ValidationFor.MileRadius, SearchOptions.MileRadius?.MileRadiusOption) && isValid(ValidationFor.ZipCode, SearchOptions.ZipCode);
        }

        // Validate county if selected option is county
        if (SearchOptions.SearchByOption.Value == PCPSearchByOption.County)
        {
            ValidatePropertyValue(ValidationFor.County, SearchOptions.County);
            return isValid(ValidationFor.MileRadius, SearchOptions.MileRadius?.MileRadiusOption) && isValid(ValidationFor.County, SearchOptions.County);
        }
        // Validate State and City if selected option is City
        if (SearchOptions.SearchByOption.Value == PCPSearchByOption.City)
        {
            ValidatePropertyValue(ValidationFor.State, SearchOptions.State);
            ValidatePropertyValue(ValidationFor.City, SearchOptions.City);
            // City mode needs state, city and radius all to pass.
            return isValid(ValidationFor.State, SearchOptions.State) && isValid(ValidationFor.City, SearchOptions.City) && isValid(ValidationFor.MileRadius, SearchOptions.MileRadius?.MileRadiusOption);
        }

        // Reached only for a non-default option that matches none of the three modes, which counts
        // as invalid.
        return false;
    }

    /// <summary>
    /// Reads the field's current value from SearchOptions and hands it to the overload that takes
    /// an explicit value.
    /// </summary>
    private async Task ValidationRelayCommandAction(ValidationForFind validationFor, bool isRun = true, bool isRunIfComplete = false)
    {
        await ValidationRelayCommandAction(validationFor, RetrieveValidationForFindPropertyValueUsingSearchOptions(validationFor), isRun, isRunIfComplete);
    }

    /// <summary>
    /// The value passed in decides pass or fail, but errors are cleared or popped on the field
    /// object itself, which is fetched again from SearchOptions when each action runs.
    /// </summary>
    private void ValidatePropertyValue(ValidationForFind validationFor, object? value, bool isRun = true, bool isRunIfComplete = false)
    {
        async Task actionForClearingErrors()
        {
            // Does nothing when the field is not a ValidatableObject<object?>, for example a field
            // holding a plain string, because the cast then yields null.
            if (RetrieveValidationForFindPropertyValueUsingSearchOptionsAsValidatableObject(validationFor) is ValidatableObject<object?> validatableObject)
                await CommonHelper.ValidationClear(validationFor, isRun, validatableObject.Errors, isRunIfComplete);
        }
        async Task actionForPoppingError(string? propertyErrorMessage)
        {
            if (RetrieveValidationForFindPropertyValueUsingSearchOptionsAsValidatableObject(validationFor) is ValidatableObject<object?> validatableObject)
                await CommonHelper.ValidationPop(validationFor, propertyErrorMessage, isRun, validatableObject.Errors, isRunIfComplete);
        }

        // Each listed field treats null as nothing to check and clears its errors; any other
        // ValidationForFind value goes on to the helper even when it is null.
        async Task action(object? value)
        {
            if (validationFor == ValidationForFind.MileRadius)
            {
                if (value is null)
                {
                    await actionForClearingErrors();
                    return;
                }
            }
            else if (validationFor == ValidationForFind.SearchByOption)
            {
                if (value is null)
                {
                    await actionForClearingErrors();
                    return;
                }
            }
            else if (validationFor == ValidationForFind.State)
            {
                if (value is null)
                {
                    await actionForClearingErrors();
                    return;
                }
            }
            else if (validationFor == ValidationForFind.County)
            {
                if (value is null)
                {
                    await actionForClearingErrors();
                    return;
                }
            }
            else if (validationFor == ValidationForFind.City)
            {
                if (value is null)
                {
                    await actionForClearingErrors();
                    return;
                }
            }
            else if (validationFor == ValidationForFind.ZipCode)
            {
                if (value is null)
                {
                    await actionForClearingErrors();
                    return;
                }
            }

            // The helper also receives the whole SearchOptions, so a rule can look at other
            // fields; on failure, its message is passed to the pop action.
            if (ValidationSummaryHelper.Validate(validationFor, value, SearchOptions, out string? propertyErrorMessage))
                await actionForClearingErrors();
            else
                await actionForPoppingError(propertyErrorMessage);
        }

        // The task is not awaited, so ValidatePropertyValue returns before errors are cleared or
        // popped, and callers cannot rely on the error state right after the call.
        _ = action(value);
    }

    /// <summary>
    /// Null-conditional access returns null when SearchOptions is null, and the as-cast returns
    /// null when the field is not a ValidatableObject&lt;object?&gt;; an unlisted enum value also
    /// gives null.
    /// </summary>
    private ValidatableObject<object?>? RetrieveValidationForFindPropertyValueUsingSearchOptionsAsValidatableObject(ValidationForFind validationForFind)
    {
        object? fieldValue = validationForFind switch
        {
            ValidationForFind.MileRadius => SearchOptions?.MileRadius,
            ValidationForFind.SearchByOption => SearchOptions?.SearchByOption,
            ValidationForFind.State => SearchOptions?.State,
            ValidationForFind.County => SearchOptions?.County,
            ValidationForFind.City => SearchOptions?.City,
            ValidationForFind.ZipCode => SearchOptions?.ZipCode,
            _ => null!,
        };
        return fieldValue as ValidatableObject<object?>;
    }

    /// <summary>
    /// Unlike the method above, this one reads SearchOptions without a null check, so SearchOptions
    /// must be set; it returns the raw field value, or null for an unlisted enum value.
    /// </summary>
    private object RetrieveValidationForFindPropertyValueUsingSearchOptions(ValidationForFind validationForFind)
    {
        return validationForFind switch
        {
            ValidationForFind.MileRadius => SearchOptions.MileRadius,
            ValidationForFind.SearchByOption => SearchOptions.SearchByOption,
            ValidationForFind.State => SearchOptions.State,
            ValidationForFind.County => SearchOptions.County,
            ValidationForFind.City => SearchOptions.City,
            ValidationForFind.ZipCode => SearchOptions.ZipCode,
            _ => null!,
        };
    }
    #endregion validations
}
