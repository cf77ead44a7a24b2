/*
 * Card view that exposes a vitality model, a command and a horizontal-scroll flag as bindable
 * properties. When the flag changes, a static callback raises a change notification for the
 * computed CardWidth so that bindings read it again.
 */
using System.Windows.Input;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Devices;
using Bradadex.Member.Mobile.Models;

namespace Bradadex.Member.Mobile.Views.WellBeing.Subviews;

public partial class VitalityCard : ContentView
{
  public static readonly BindableProperty VitalityProperty = BindableProperty.Create(nameof(Vitality), typeof(VitalityModel), typeof(VitalityCard), null,
    BindingMode.TwoWay);

  public static readonly BindableProperty CardCommandProperty = BindableProperty.Create(nameof(CardCommand), typeof(ICommand), typeof(VitalityCard), null,
    BindingMode.TwoWay);

  public static readonly BindableProperty IsInHorizontalScrollProperty = BindableProperty.Create(
    nameof(IsInHorizontalScroll),
    typeof(bool),
    typeof(VitalityCard),
    false,
    BindingMode.TwoWay, propertyChanged: OnIsInHorizontalScrollChanged);

  public VitalityModel Vitality
  {
    get => (VitalityModel)GetValue(VitalityProperty);
    set => SetValue(VitalityProperty, value);
  }

  public ICommand CardCommand
  {
    get => (ICommand)GetValue(CardCommandProperty);
    set => SetValue(CardCommandProperty, value);
  }

  public bool IsInHorizontalScroll
  {
    get => (bool)GetValue(IsInHorizontalScrollProperty);
    set => SetValue(IsInHorizontalScrollProperty, value);
  }

  /// <summary>
  /// Converts the main display's pixel width to device-independent units by dividing by density,
  /// then takes 80 percent; 1080 px at density 3 gives 360 × 0.8 = 288. Returns -1 when the card is
  /// not in a horizontal scroll.
  /// </summary>
  public double CardWidth =>
    IsInHorizontalScroll
      ? DeviceDisplay.MainDisplayInfo.Width / DeviceDisplay.MainDisplayInfo.Density * 0.8
      : -1;

  /// <summary>
  /// CardWidth is computed rather than stored, so bindings only see a new width because this
  /// callback raises a notification for it.
  /// </summary>
  private static void OnIsInHorizontalScrollChanged(BindableObject bindable, object oldValue, object newValue)
  {
    if (bindable is VitalityCard card)
      card.OnPropertyChanged(nameof(CardWidth));
  }

  public VitalityCard()
  {
    InitializeComponent();
  }
}
