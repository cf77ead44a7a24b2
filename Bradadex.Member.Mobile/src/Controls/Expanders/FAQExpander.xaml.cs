using CommunityToolkit.Maui.Core;
using CommunityToolkit.Maui.Views;
using Microsoft.Maui;
using Microsoft.Maui.Controls;
using Bradadex.Member.Mobile.Models;
using System.ComponentModel;

namespace Bradadex.Member.Mobile.Controls.Expanders;

public partial class FAQExpander : Expander
{
    public FAQExpander()
    {
        InitializeComponent();
    }

    /// <summary>
    /// Bindable property to set the Model.
    /// </summary>
    public static readonly BindableProperty ModelProperty =
        BindableProperty.Create(nameof(Model), typeof(FAQExpanderModel), typeof(FAQExpander), defaultBindingMode: BindingMode.TwoWay);


    /// <summary>
    /// Gets or sets the model list regarding the expander.
    /// </summary>
    public FAQExpanderModel Model
    {
        get => (FAQExpanderModel)GetValue(ModelProperty);
        set => SetValue(ModelProperty, value);
    }

    /// <summary>
    /// Tells whether the FAQ body is open or close will remain safe to fire the reload especially for android when to show the text.
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void faqExpander_ExpandedChanged(object sender, ExpandedChangedEventArgs e)
    {
        // IOS does proper expanding and re-measuring automatically 
        // but only Android need the explicit call. Android LayoutChanged Event or Height changed event
        // just NOT working.
        if (e.IsExpanded)
        {
            // The cast leaves this null for any other sender, so the handler does nothing.
            var expander = sender as Expander;
            if (expander != null)
            {
                // Any Content that is not a VerticalStackLayout, or one with no children, skips
                // the re-measure without error.
                var container = expander.Content as VerticalStackLayout;
                if (container != null && container.Children.Count > 0)
                {
                    var control = container.Children[0];
                    if (control != null)
                    {
                        // Only the first child is re-measured, and only on opening; collapsing
                        // never reaches this, and the other children are not invalidated here.
                        control.InvalidateMeasure();
                    }
                }
            }
        }
    }
}
