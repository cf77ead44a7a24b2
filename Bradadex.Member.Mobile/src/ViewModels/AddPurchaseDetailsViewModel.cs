/*
 * Holds the purchase description for one step of the reimbursement flow in a ValidatableObject
 * with a not-empty rule. The value is loaded from, and written back to, the ReimbursementRequest
 * shared through the base class. Continue validates on action before moving to SelectCategoryPage.
 * Focus loss and text changes revalidate only once the field has text, so a blank field shows no
 * error until Continue.
 */
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using Bradadex.Member.Mobile.Controls;
using Bradadex.Member.Mobile.Services;
using Bradadex.Member.Mobile.Services.Dialogs;

namespace Bradadex.Member.Mobile.ViewModels;

/// <summary>
/// Step 2 of the reimbursement request: the item or service bought (required, at most 100
/// characters, as the editor allows).
/// </summary>
public partial class AddPurchaseDetailsViewModel : WellBeingViewModelBase
{
    [ObservableProperty]
    private ValidatableObject<string> _description = new();

    public AddPurchaseDetailsViewModel(ICommunicationService communicationService, ITestableLogger<AddPurchaseDetailsViewModel> logger, INavigationService navigationService,
        IAnalyticsService analyticsService, IDialogService dialogService, ILocalizationManager localizationManager)
        : base(communicationService, logger, navigationService, analyticsService, dialogService, localizationManager)
    {
        // Empty text fails this rule. The message is given as a resource key.
        Description.Validations.Add(new IsNotNullOrEmptyRule<string>
        {
            ValidationMessage = new("WellBeing_Reimbursement_Add_Purchase_Details_Item_Or_Service_Empty_Text"),
        });
    }

    public override Task InitializeAsync()
    {
        // A null stored description becomes an empty string, so both the editor and the rule see a
        // string.
        Description.Value = ReimbursementRequest.ItemOrServiceDescription ?? string.Empty;
        IsLoading = false;
        return Task.CompletedTask;
    }

    [RelayCommand]
    private async Task Continue()
    {
        if (!Description.Validate(RuleType.OnAction))
            return;

        await GoToAsync("SelectCategoryPage");
    }

    [RelayCommand]
    private void Focused(bool isFocused)
    {
        // Leaving the field shows its error; typing clears it again.
        if (!isFocused && !string.IsNullOrEmpty(Description.Value))
            Description.Validate(RuleType.Always);
    }

    [RelayCommand]
    private void TextChanged()
    {
        if (!string.IsNullOrEmpty(Description.Value))
            Description.Validate(RuleType.Always);
    }

    protected override void UpdateReimbursementValues()
    {
        // Trimmed on write, so leading and trailing spaces are not saved into the request.
        ReimbursementRequest.ItemOrServiceDescription = Description.Value?.Trim();
    }
}
