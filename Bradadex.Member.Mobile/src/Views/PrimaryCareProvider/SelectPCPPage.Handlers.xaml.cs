/*
 * Connects the PCP selection page to its view model. Picker and button handlers adjust the search
 * fields and toggle the overlay, while view model property events drive the loading popup and load
 * the overlay's data.
 */
using AutoMapper;
using CommunityToolkit.Maui.Views;
using CommunityToolkit.Mvvm.Input;
using CommunityToolkit.Mvvm.Messaging;
using Bradadex.Member.Mobile.Common.Helpers;
using Bradadex.Member.Mobile.Messages;
using Bradadex.Member.Mobile.Models;
using Bradadex.Member.Mobile.ViewModels;
using Bradadex.Member.Mobile.Views.Support;
using System.ComponentModel;

namespace Bradadex.Member.Mobile.Views.PrimaryCareProvider;

public partial class SelectPCPPage : FadePage, IRecipient<PCPSearchViewMessage>
{
    #region Event Handlers

    /// <summary>
    /// Choosing a city or county clears the zip code, so a zip code entered earlier does not stay
    /// alongside the new choice.
    /// </summary>
    private void CityOrCountyPickerChanged(object sender, EventArgs e)
    {
        ViewModel.SearchOptions.ZipCode = string.Empty;
    }

    private void OnOpenCloseTmzpButtonClicked(object sender, EventArgs e)
    {
        tmzp.IsOpen = !tmzp.IsOpen;
    }

    #endregion Event Handlers

    protected override void SubscribeBindings()
    {
        ViewModel.PropertyChanging += OnViewModelPropertyChanging;
        ViewModel.PropertyChanged += OnViewModelPropertyChanged;
    }

    /// <summary>
    /// The popup reacts on PropertyChanging, so it reads the status still held before the new value
    /// is stored: leaving idle starts loading and shows it, leaving loading closes it.
    /// </summary>
    private void OnViewModelPropertyChanging(object sender, System.ComponentModel.PropertyChangingEventArgs e)
    {
        if (e.PropertyName == nameof(ViewModel.DataFlowStatus))
        {
            if (ViewModel.IsIdle)
                ShowLoadingPopup();
            else if (ViewModel.IsLoading)
                CloseLoadingPopup();
        }
    }

    private void OnViewModelPropertyChanged(object sender, PropertyChangedEventArgs e)
    {
        if (e.PropertyName == nameof(ViewModel.TmzpAppDataObject))
        {
            if (ViewModel.TmzpAppDataObject is not null)
            {
                // The data is loaded before IsOpen is set, so the overlay opens showing the new
                // values; a null object closes the overlay instead.
                tmzp.InitWithData(ViewModel.TmzpAppDataObject);
                tmzp.IsOpen = true;
            }
            else
                tmzp.IsOpen = false;
        }
    }
}
