/*
 * Implements a bottom drawer that slides up and down by changing TranslationY, where 0 is fully
 * open and _defaultTranslateY is closed with only the top arrow and the primary icon row showing.
 * Pan updates drag the view between those two limits, and on release it snaps open or closed
 * depending on how far it was dragged. A change of IsFooterOpen passed to OnIsFooterOpenChanged
 * runs the same open or close animations. OnAppearing and OnDisappearing attach and detach the one
 * pan recognizer as a pair.
 */
using System;
using System.Collections;

using System.Threading.Tasks;

using Microsoft.Maui;

using Microsoft.Maui.Controls.Xaml;

using Microsoft.Maui.Devices;

using Microsoft.Maui.Controls;

using Microsoft.Maui.Graphics;
namespace Bradadex.Member.Mobile.Controls;

public partial class DashboardFooterView : global::Microsoft.Maui.Controls.Border
{
    /// <summary>
    /// Last in-range drag offset from the open position. The Completed case reads it to decide
    /// whether to close, and closing resets it to 0.
    /// </summary>
    private double _translateY;
    /// <summary>
    /// Distance the view moves down when closed. It stays 0 until both the view and the primary row
    /// have a height.
    /// </summary>
    private double _defaultTranslateY;
    /// <summary>
    /// Divisor for the close threshold: a drag of more than a third of the closed distance closes
    /// the drawer.
    /// </summary>
    private const int _closeAfterDraggedPortion = 3;
    private readonly PanGestureRecognizer _panGesture;

    public bool IsFooterOpen
    {
        get => (bool)GetValue(IsFooterOpenProperty);
        set => SetValue(IsFooterOpenProperty, value);
    }

    public IEnumerable PrimaryMenuItems
    {
        get => (IEnumerable)GetValue(PrimaryMenuItemsProperty);
        set => SetValue(PrimaryMenuItemsProperty, value);
    }

    public IEnumerable SecondaryMenuItems
    {
        get => (IEnumerable)GetValue(SecondaryMenuItemsProperty);
        set => SetValue(SecondaryMenuItemsProperty, value);
    }

    public int MaximumPrimaryIcons
    {
        get => (int)GetValue(MaximumPrimaryIconsProperty);
        set => SetValue(MaximumPrimaryIconsProperty, value);
    }

    private static async void OnIsFooterOpenChanged(BindableObject bindableObject, object oldValue, object newValue)
    {
        // Values that are not bool, and objects that are not this view, are ignored.
        if (bindableObject is DashboardFooterView dashboardFooterView && newValue is bool isOpen)
        {
            await dashboardFooterView.ToggleDrawerView(isOpen);
        }
    }

    public DashboardFooterView()
    {
        InitializeComponent();
        // The primary icons and the menu rows use the tap-ready templates; each tap runs its item's command.
        BindableLayout.SetItemTemplate(primaryMenuItemsLayout, new DataTemplate(LoadMenuItemTemplate));
        BindableLayout.SetItemTemplate(moreMenuItemsLayout, new DataTemplate(LoadFooterItemTemplate));
        BindableLayout.SetItemTemplate(secondaryMenuItemsLayout, new DataTemplate(LoadFooterItemTemplate));

        // One instance is kept so OnDisappearing removes the same recognizer that OnAppearing
        // added.
        _panGesture = new();

        OnAppearing();
    }

    protected override void OnSizeAllocated(double width, double height)
    {
        base.OnSizeAllocated(width, height);

        // Every new size recomputes the closed distance, which also moves the view to the closed
        // position.
        SetDefaultTranslateY();
    }

    internal void OnAppearing()
    {
        _panGesture.PanUpdated += OnPanUpdated;
        GestureRecognizers.Add(_panGesture);
    }

    internal void OnDisappearing()
    {
        _panGesture.PanUpdated -= OnPanUpdated;
        GestureRecognizers.Remove(_panGesture);
    }

    private async void OnPanUpdated(object? sender, PanUpdatedEventArgs e)
    {
        if (DeviceInfo.Platform == DevicePlatform.Android)
        {
            //Android does not subtract the CurrentTranslationPosition from the totalTranslations
            //https://stackoverflow.com/questions/75504910/maui-panupdate-doesnt-get-dy-value-when-drag-ends
            var modifiedTotalX = e.TotalX + TranslationX;
            var modifiedTotalY = e.TotalY + TranslationY;
            e = new PanUpdatedEventArgs(e.StatusType, e.GestureId, modifiedTotalX, modifiedTotalY);
        }

        await OnModifiedPanUpdated(sender, e);
    }

    private async Task OnModifiedPanUpdated(object? sender, PanUpdatedEventArgs e)
    {
        switch (e.StatusType)
        {
            case GestureStatus.Running:
                // Only offsets strictly between open and closed move the view, and others are
                // skipped. For example, with a closed distance of 300, TotalY 120 sets
                // TranslationY to 120.
                if (CanPan(e.TotalX, e.TotalY))
                {
                    _translateY = e.TotalY;
                    TranslationY = _translateY;
                }

                break;

            case GestureStatus.Completed:
                // With a closed distance of 300 the threshold is 100, so releasing at 120 closes
                // the drawer and releasing at 80 springs it back open.
                if (PannedEnoughToClose())
                {
                    await CloseDrawerView();
                }
                else
                {
                    await OpenDrawerView();
                }

                break;
        }
    }

    private bool CanPan(double x, double y)
        => y > 0 && y < _defaultTranslateY;

    private bool PannedEnoughToClose()
        => Math.Abs(_translateY) > _defaultTranslateY / _closeAfterDraggedPortion;

    private async Task OpenDrawerView()
    {
        IsFooterOpen = true;
        await this.TranslateTo(0, 0);
    }

    private async Task CloseDrawerView()
    {
        _translateY = 0;
        IsFooterOpen = false;
        await this.TranslateTo(0, _defaultTranslateY);
    }

    private async Task ToggleDrawerView(bool shouldOpenDrawer)
    {
        if (shouldOpenDrawer)
        {
            await OpenDrawerView();
        }
        else
        {
            await CloseDrawerView();
        }
    }

    private void PrimaryMenuItemsLayout_SizeChanged(object? sender, EventArgs e)
    {
        // The primary row's height is part of the closed distance, so a change to it needs a
        // recompute.
        SetDefaultTranslateY();
    }

    private void SetDefaultTranslateY()
    {
        // Skipping until both heights are positive keeps the closed distance from being computed
        // from unmeasured zeros.
        if (Height > 0 && primaryMenuItemsLayout.Height > 0)
        {
            // Whole height minus the visible strip (top padding, arrow, spacing, primary row,
            // spacing). For example, 400 - (10 + 20 + 8 + 60 + 8) = 294.
            _defaultTranslateY = Height
                    - (containerGrid.Padding.Top
                    + upArrowDrawerImage.Height
                    + containerGrid.RowSpacing
                    + primaryMenuItemsLayout.Height
                    + containerGrid.RowSpacing);

            TranslationY = _defaultTranslateY;
        }
    }
}
