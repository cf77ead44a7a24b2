/*
 * Connects the showcase page's XAML events to its view model. Tap handlers run the matching async
 * command only when the binding context is a ShowcaseViewModel with that command set, and the meal
 * tooltip handlers pass a property name to say which tooltip to toggle. The date handlers set the
 * allowed range, open a popup picker through DatePickerManager, write the chosen day back while
 * keeping the old time of day, and then broadcast a DateChangedMessage. The constructor subscribes
 * the page to AddressSelectedMessage and forwards each address to the view model on the
 * dispatcher.
 */
using System;
using System.Net.Http.Json;
using CommunityToolkit.Maui.Views;
using CommunityToolkit.Mvvm.Input;
using CommunityToolkit.Mvvm.Messaging;
using Bradadex.Member.Mobile.ViewModels;
using Bradadex.Member.Mobile.Messages;
using Microsoft.Extensions.Logging;
using Bradadex.Member.Mobile.Services;
using Bradadex.Member.Mobile.Models;
using Bradadex.Member.Mobile.Shared;
using Bradadex.Member.Mobile.Extensions;

namespace Bradadex.Member.Mobile.Views;

/// <summary>
/// Implements ShowcaseModule View
/// </summary>
[XamlCompilation(XamlCompilationOptions.Compile)]
public partial class ShowcasePage : ContentPage
{
    #region Constructor

    /// <summary>
    /// Constructor
    /// </summary>
    public ShowcasePage()
    {
        InitializeComponent();

        // Fix for iPad
        if (DeviceInfo.Idiom == DeviceIdiom.Tablet)
        {
            // On tablets the vendor filter flyout opens to the right.
            VendorFilter.FlyoutPlacement = FlyoutPlacement.Right;
        }

        // Register Addresses selection messages
        WeakReferenceMessenger.Default.Register<AddressSelectedMessage>(this, async (r, message) =>
        {
            // The message may arrive off the UI thread, so the view model call is marshalled
            // through the page's Dispatcher.
            await Dispatcher.DispatchAsync(async() => await ViewModel.AddressSelectedAsync(message.Address));
        });
    }
    #endregion

    #region Properties

    /// <summary>
    /// Null when the binding context is unset or is not a ShowcaseViewModel; every handler's
    /// property pattern then fails, so the handler does nothing.
    /// </summary>
    public ShowcaseViewModel? ViewModel => BindingContext as ShowcaseViewModel;

    #endregion

    #region Handlers

    private async void OnAccountTapped(object sender, EventArgs args)
    {
        // Only navigate if user is authorized
        if (ViewModel is { ShowMedicaid90DaysPostCommand: { } command, IsMemberAuthorized: true })
        {
            await command.ExecuteAsync(null);
        }
    }

    private async void OnTooltipExpandedTapped(object sender, EventArgs args)
    {
        // The handlers cross over: a tap on the expanded tooltip runs the collapse command, and a
        // tap on the collapsed one runs the expand command.
        if (ViewModel is { TooltipCollapsedCommand: { } command })
        {
            await command.ExecuteAsync(null);
        }
    }

    private async void OnTooltipCollapsedTapped(object sender, EventArgs args)
    {
        if (ViewModel is { TooltipExpandedCommand: { } command })
        {
            await command.ExecuteAsync(null);
        }
    }

    private async void OnMealSubTitleTooltipExpandedTapped(object? sender, EventArgs args)
    {
        if (ViewModel is { TooltipCollapsedCommand: { } command })
        {
            // The argument is the property name, for example "ShowMealBenefitTooltip", which
            // selects the tooltip to toggle; nameof keeps it in step if the property is renamed.
            await command.ExecuteAsync(nameof(ShowcaseViewModel.ShowMealBenefitTooltip));
        }
    }

    private async void OnMealSubTitleTooltipCollapsedTapped(object? sender, EventArgs args)
    {
        if (ViewModel is { TooltipExpandedCommand: { } command })
        {
            await command.ExecuteAsync(nameof(ShowcaseViewModel.ShowMealBenefitTooltip));
        }
    }

    private async void OnMealMainTooltipExpandedTapped(object? sender, EventArgs args)
    {
        if (ViewModel is { TooltipCollapsedCommand: { } command })
        {
            await command.ExecuteAsync(nameof(ShowcaseViewModel.ShowMealBenefitMainTooltip));
        }
    }

    private async void OnMealMainTooltipCollapsedTapped(object? sender, EventArgs args)
    {
        if (ViewModel is { TooltipExpandedCommand: { } command })
        {
            await command.ExecuteAsync(nameof(ShowcaseViewModel.ShowMealBenefitMainTooltip));
        }
    }

    /// <summary>
    /// Shows Empty Dashboard DialogBox
    /// </summary>
    private async void OnEmptyDashboardTapped(object sender, EventArgs args)
    {
        if (ViewModel is { EmptyDashboardCardCommand: { } command })
        {
            // The cast yields null unless the sender is itself a string.
            await command.ExecuteAsync(sender as string);
        }
    }

    /// <summary>
    /// Open Vendor's Details page
    /// </summary>
    private async void OnVendorCardTapped(object sender, EventArgs args)
    {
        if (ViewModel is { VendorCardTappedCommand: { } command })
        {
            // The sender is passed on unchanged as the command parameter.
            await command.ExecuteAsync(sender);
        }
    }

    #endregion

    #region Date

    /// <summary>
    /// Track of start date changes
    /// </summary>
    private void OnStartDateChanged(object sender, DateChangedEventArgs e)
    {
        if (ViewModel is { StartDateChangedCommand: { } command })
        {
            // Synchronous Execute that forwards the raw DateChangedEventArgs.
            command.Execute(e);
        }
    }
    
    /// <summary>
    /// Track of start date opened
    /// </summary>
    private async void OnStartDateOpened(object sender, EventArgs e)
    {
        // Opens only when no start picker is already showing, and captures the current StartDate
        // for the comparison and the time of day used below.
        if (ViewModel is { StartDate: var startDate, ShowStartDatePicker: false } model)
        {
            model.MinStartDate = new DateTime(2020, 1, 1);
            // The selectable range is 1 January 2020 through yesterday, so today cannot be picked.
            model.MaxStartDate = DateTime.Today.AddDays(-1);
            // The awaited result is stored in ShowStartDatePicker, and the callback also sets it
            // to false whenever it runs.
            model.ShowStartDatePicker = await DatePickerManager.CreateAndShowPopupDatePickerAsync(model.StartDateAccessibleName, startDate, 
            (args) =>
            {
                // Nothing is written when the picker returns no date or the same value.
                if (args.NewDate != null && args.NewDate != startDate)
                {
                    // Only the day comes from the picker; for example, a start of 14:30:15 moved
                    // to another day stays at 14:30:15, with Kind set to Local.
                    model.StartDate = new DateTime(args.NewDate.Value.Year, args.NewDate.Value.Month, args.NewDate.Value.Day, startDate.Hour, startDate.Minute, startDate.Second, DateTimeKind.Local);
                    // Other subscribers receive the picker's args through the messenger.
                    WeakReferenceMessenger.Default.Send(new DateChangedMessage(args));
                }
                
                model.ShowStartDatePicker = false;
            },
            model.MinStartDate, model.MaxStartDate);
        }
    }

    /// <summary>
    /// Track of end date changes
    /// </summary>
    private void OnEndDateChanged(object sender, DateChangedEventArgs e)
    {
        if (ViewModel is { EndDateChangedCommand: { } command })
        {
            command.Execute(e);
        }
    }

    /// <summary>
    /// Track of end date opened
    /// </summary>
    private async void OnEndDateOpened(object sender, EventArgs e)
    {
        if (ViewModel is { EndDate: var endDate, ShowEndDatePicker: false } model)
        {
            model.MinEndDate = new DateTime(2020, 1, 1);
            // Unlike the start bound, the end bound is yesterday passed through EndOfDay.
            model.MaxEndDate = DateTime.Today.AddDays(-1).EndOfDay();
            model.ShowEndDatePicker = await DatePickerManager.CreateAndShowPopupDatePickerAsync(model.EndDateAccessibleName, endDate, 
                (args) =>
                {
                    if (args.NewDate != null && args.NewDate != endDate)
                    {
                        // The time of day is kept from the previous EndDate, in the same way as
                        // the start date.
                        model.EndDate = new DateTime(args.NewDate.Value.Year, args.NewDate.Value.Month, args.NewDate.Value.Day, endDate.Hour, endDate.Minute, endDate.Second, DateTimeKind.Local);
                        WeakReferenceMessenger.Default.Send(new DateChangedMessage(args));
                    }
                    
                    // The flag is reset even when the date is unchanged, so the picker can be
                    // opened again.
                    model.ShowEndDatePicker = false;
                },
                model.MinEndDate, model.MaxEndDate);
        }
    }

    #endregion
}
