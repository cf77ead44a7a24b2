/*
 * Shared base for well-being reimbursement pages that pass one ReimbursementRequestModel from page
 * to page through Shell navigation parameters. ApplyQueryAttributes reads the incoming request,
 * the new-request flag and edit mode. Before leaving a page, subclasses copy their input into the
 * request through UpdateReimbursementValues, and MergeRouteParamters then attaches the request to
 * the route. In edit mode, going forward pops back to the previous page instead of going to the
 * route. Close asks the user to confirm before dropping their progress.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using Microsoft.Maui.Controls;
using Bradadex.Member.Mobile.Extensions;
using Bradadex.Member.Mobile.Helpers;
using Bradadex.Member.Mobile.Models;
using Bradadex.Member.Mobile.Models.Observables;
using Bradadex.Member.Mobile.Services;
using Bradadex.Member.Mobile.Services.Data.Abstractions;
using Bradadex.Member.Mobile.Services.Dialogs;

namespace Bradadex.Member.Mobile.ViewModels;

public abstract partial class WellBeingViewModelBase : ViewModelBase
{
    private IDialogService _dialogService;
    private ILocalizationManager _localizationManager;
    private ReimbursementRequestModel reimbursementRequest;

    protected WellBeingViewModelBase(
        ICommunicationService communicationService,
        ITestableLogger<WellBeingViewModelBase> logger,
        INavigationService navigationService,
        IAnalyticsService analyticsService,
        IDialogService dialogService,
        ILocalizationManager localizationManager,
        IFamilyService familyService = null)
        : base(communicationService, logger, navigationService, familyService, analyticsService)
    {
        this._dialogService = dialogService;
        this._localizationManager = localizationManager;
        this.reimbursementRequest = new ReimbursementRequestModel();
    }

    public ReimbursementRequestModel ReimbursementRequest
    {
        // Never returns null: if null was assigned, the next read creates a fresh empty model.
        get
        {
            if (this.reimbursementRequest is null)
            {
                this.reimbursementRequest = new ReimbursementRequestModel();
            }

            return this.reimbursementRequest;
        }

        set
        {
            this.reimbursementRequest = value;
        }
    }

    /// <summary>
    /// Changing edit mode also raises a change for SaveButtonTitle, which switches between the
    /// save-and-continue and continue text keys.
    /// </summary>
    [ObservableProperty]
    [NotifyPropertyChangedFor(nameof(SaveButtonTitle))]
    private bool _inEdit;

    public LocalizedString SaveButtonTitle => new(InEdit ? "WellBeing_Reimbursement_Save_and_Continue_Button" : "WellBeing_Reimbursement_Continue_Button");

    public bool IsNewReimbursementRequest { get; set; }

    [RelayCommand]
    public virtual async Task Close()
    {
        LogCloseButtonAnalyticsEvent();
        // Only a confirmed exit leaves the page; cancelling stays and logs the cancel event.
        if (await ShowExitForm())
        {
            // Logging: WBR Exit event
            this.LogAnalyticsEvent("Well-Being Reimbursements (Mobile) - Click - Progress Modal Exit Form", "core_well-being-reimbursements_progress-modal-exit-form-click");

            if (!string.IsNullOrEmpty(this.CurrentShellPath))
            {
                var dashboardString = "DashboardPage";
                // Cuts the path just after the dashboard segment, e.g.
                // "//LoginPage/DashboardPage/StepA" becomes "//LoginPage/DashboardPage". With no
                // match the path is kept whole.
                var index = this.CurrentShellPath.IndexOf(dashboardString);
                var newCurrentShellPath = index >= 0 ? this.CurrentShellPath.Substring(0, index + dashboardString.Length) : this.CurrentShellPath;
                // Calling base.GoToAsync skips this class's override, so no values are copied, no
                // request is attached and edit mode is not checked.
                await base.GoToAsync(newCurrentShellPath);
            }
            else
            {
                await base.GoToAsync("//LoginPage/DashboardPage");
            }
        }
        else
        {
            this.LogAnalyticsEvent("Well-Being Reimbursements (Mobile) - Click - Progress Modal Cancel", "core_well-being-reimbursements_progress-modal-cancel-click");
        }
    }

    /// <summary>
    /// Empty hook for subclasses to add their own close event.
    /// </summary>
    protected virtual void LogCloseButtonAnalyticsEvent()
    {
    }

    /// <summary>
    /// Empty here; subclasses copy page input into ReimbursementRequest before navigation attaches
    /// it.
    /// </summary>
    protected virtual void UpdateReimbursementValues()
    {
    }

    protected async Task<bool> ShowExitForm()
    {
        this.LogAnalyticsEvent("Well-Being Reimbursements (Mobile) - View - Progress Modal", "core_well-being-reimbursements_progress-modal-view");

        string dialogMessage = this._localizationManager.GetValue("WellBeing_Reimbursement_Progress_Will_Not_Saved_Text");

        // The exit text is given as the confirm choice, so the result tells whether the user chose
        // to leave.
        return await this._dialogService.DisplayConfirmPopupAsync(
            this._localizationManager.GetValue("WellBeing_Reimbursement_Do_You_Want_To_Exit_Text"),
            StringHelper.FormatString(new (string, ISpanOptions)[] { (dialogMessage, IDialogService.DialogBodyText) }),
            this._localizationManager.GetValue("WellBeing_Reimbursement_Progress_Exit_Text"),
            this._localizationManager.GetValue("Common_GenericDialog_CancelButtonText"),
            DialogIcon.Alert);
    }

    public override void ApplyQueryAttributes(IDictionary<string, object> query)
    {
        base.ApplyQueryAttributes(query);
        object reimbursementRequestObj;
        if (query.TryGetValue("ReimbursementRequest", out reimbursementRequestObj))
        {
            // A value of another type, or null, is ignored and the current request is kept.
            var request = reimbursementRequestObj as ReimbursementRequestModel;
            if (request is not null)
            {
                this.ReimbursementRequest = request;
            }
        }

        bool isNewReimbursementRequest;
        if (query.TryGetValue("IsNewReimbursementRequest", out isNewReimbursementRequest))
        {
            this.IsNewReimbursementRequest = isNewReimbursementRequest;
            // Removing the key means a later pass over the same dictionary will not read it again;
            // the other two keys stay in place.
            query.Remove("IsNewReimbursementRequest");
        }

        bool editReimbursementRequest;
        if (query.TryGetValue("EditReimbursementRequest", out editReimbursementRequest))
        {
            this.InEdit = editReimbursementRequest;
        }
    }

    public override Task Back()
    {
        LogBackButtonAnalyticsEvent();

        // In edit mode, Back does not copy page input into the request.
        if (!InEdit)
        {
            UpdateReimbursementValues();
        }

        if (IsNewReimbursementRequest)
        {
            // Goes through this class's GoToAsync, which copies values again and pops instead if
            // InEdit is set.
            return GoToAsync("//LoginPage/DashboardPage");
        }
        else
        {
            var requestParams = this.MergeRouteParamters();
            // Pops back with the current request attached so the previous page can receive it.
            return this.NavigationService.PopAsync(requestParams);
        }
    }

    public override Task GoToAsync(string route, IDictionary<string, object> routeParameters = null)
    {
        this.UpdateReimbursementValues();
        var requestParams = this.MergeRouteParamters(routeParameters);

        // In edit mode the route is ignored and the page pops back with the merged parameters.
        if (this.InEdit)
        {
            return this.NavigationService.PopAsync(requestParams);
        }
        else
        {
            return base.GoToAsync(route, requestParams);
        }
    }

    private ShellNavigationQueryParameters MergeRouteParamters(IDictionary<string, object> routeParameters = null)
    {
        var requestParams = new ShellNavigationQueryParameters();
        if (routeParameters != null)
        {
            foreach (var parameter in routeParameters)
            {
                requestParams[parameter.Key] = parameter.Value;
            }
        }

        // Set after the caller's entries are copied, so it replaces any value the caller passed
        // under the same key.
        requestParams["ReimbursementRequest"] = this.ReimbursementRequest;

        return requestParams;
    }
}
