/*
 * A reusable MAUI view that exposes two commands and two automation ids as bindable properties, so
 * a containing page can supply them through data binding. Each public property is a thin wrapper
 * over its static BindableProperty.
 */
using Microsoft.Maui.Controls;
using System.Windows.Input;

namespace Bradadex.Member.Mobile.Views.WellBeing.Subviews;

public partial class ReimbursementErrorView : ContentView
{
    /// <summary>
    /// No default value or change callback is given, so the property starts as null and setting it
    /// only stores the value and raises change notification.
    /// </summary>
    public static readonly BindableProperty ContactCommandProperty =
        BindableProperty.Create(nameof(ContactCommand), typeof(ICommand), typeof(ReimbursementErrorView));
    
    public static readonly BindableProperty ActionButtonCommandProperty =
        BindableProperty.Create(nameof(ActionButtonCommand), typeof(ICommand), typeof(ReimbursementErrorView));
        
    public static readonly BindableProperty ActionButtonAutomationIdProperty =
        BindableProperty.Create(nameof(ActionButtonAutomationId), typeof(string), typeof(ReimbursementErrorView));
        
    public static readonly BindableProperty ContactButtonAutomationIdProperty =
        BindableProperty.Create(nameof(ContactButtonAutomationId), typeof(string), typeof(ReimbursementErrorView));
    
    public ReimbursementErrorView()
    {
        // Builds the element tree generated from the paired XAML; named elements are not usable
        // before this call.
        InitializeComponent();
    }

    public ICommand ContactCommand
    {
        // Reads and writes go through GetValue and SetValue so bindings and styles see the change;
        // a backing field would bypass them.
        get => (ICommand)GetValue(ContactCommandProperty);
        set => SetValue(ContactCommandProperty, value);
    }
    
    public ICommand ActionButtonCommand
    {
        get => (ICommand)GetValue(ActionButtonCommandProperty);
        set => SetValue(ActionButtonCommandProperty, value);
    }
    
    public string ActionButtonAutomationId
    {
        // A string with no default, so it stays null until a binding or caller sets it.
        get => (string)GetValue(ActionButtonAutomationIdProperty);
        set => SetValue(ActionButtonAutomationIdProperty, value);
    }
    
    public string ContactButtonAutomationId
    {
        get => (string)GetValue(ContactButtonAutomationIdProperty);
        set => SetValue(ContactButtonAutomationIdProperty, value);
    }
}
