/*
 * Renders a service category as an expander whose body is rebuilt from the bound ServiceCategory,
 * and styles its header button as primary or secondary. The body is rebuilt by UpdateUI whenever
 * the Model changes, the current culture changes, or IsVisible or IsExpanded change, always on the
 * main thread. Each rebuild clears ExpanderContentLayout and fills it either from structured
 * ContentItems or, when those are null, from the legacy ContentList. The control subscribes to
 * LocalizationManager.Current in its constructor and unsubscribes when it is detached from its
 * parent.
 */
using CommunityToolkit.Maui.Behaviors;
using CommunityToolkit.Maui.Views;
using Microsoft.Maui.Controls.Shapes;
using Bradadex.Member.Mobile.Common.Extensions;
using Bradadex.Member.Mobile.Extensions;
using Bradadex.Member.Mobile.Helpers;
using Bradadex.Member.Mobile.Models;
using Bradadex.Member.Mobile.Services;
using System;
using System.Linq;

namespace Bradadex.Member.Mobile.Controls;

public partial class ServiceCategoryExpander : Expander
{
    /// <summary>
    /// Only a non-null new Model triggers a rebuild; setting Model to null leaves the previously
    /// rendered content in place.
    /// </summary>
    public static readonly BindableProperty ModelProperty = BindableProperty.Create(nameof(Model), typeof(ServiceCategory), typeof(ServiceCategoryExpander), null, BindingMode.OneWay, propertyChanged: OnModelChanged);
    /// <summary>
    /// The default comes from the "Gray-50" resource and falls back to Transparent when that
    /// resource cannot be resolved.
    /// </summary>
    public static readonly BindableProperty ExpanderBackgroundColorProperty = BindableProperty.Create(nameof(ExpanderBackgroundColor), typeof(Color), typeof(ServiceCategoryExpander), ResourcesHelper.GetValue<Color>("Gray-50", Microsoft.Maui.Graphics.Colors.Transparent), BindingMode.OneWay);
    public static readonly BindableProperty IsPrimaryButtonProperty = BindableProperty.Create(nameof(IsPrimaryButton), typeof(bool), typeof(ServiceCategoryExpander), false, BindingMode.OneWay, propertyChanged: OnIsPrimaryButtonChanged);

    private static void OnModelChanged(BindableObject bindable, object oldValue, object newValue)
    {
        if (newValue is ServiceCategory serviceCategory && bindable is ServiceCategoryExpander control)
        {
            control.UpdateUI(serviceCategory);
        }
    }

    /// <summary>
    /// Does nothing when the category is null or has neither list, so the existing content stays.
    /// The rebuild is queued onto the main thread because culture changes may be raised from
    /// elsewhere and the layout is modified inside it.
    /// </summary>
    private void UpdateUI(ServiceCategory serviceCategory)
    {
        if (serviceCategory?.ContentList != null || serviceCategory?.ContentItems != null)
        {
            MainThread.BeginInvokeOnMainThread(() =>
            {
                // Use the structured ContentItems if available, otherwise fall back to legacy ContentList
                if (serviceCategory.ContentItems != null)
                {
                    RenderContentItems(serviceCategory.ContentItems);
                }
                else if (serviceCategory.ContentList != null)
                {
                    RenderLegacyContentList(serviceCategory.ContentList);
                }

                // The number of child views can change on each rebuild, so the expander is asked
                // to measure again.
                InvalidateMeasure();
            });
        }
    }

    public ServiceCategoryExpander()
	{
        InitializeComponent();

        // Property changes on the control itself are watched so that showing or expanding it
        // re-renders with the current Model.
        PropertyChanged += ServiceCategoryExpander_PropertyChanged;
        // LocalizationManager.Current outlives this control, so this subscription is removed in
        // OnParentSet once the control has no parent.
        LocalizationManager.Current.PropertyChanged += CurrentCulture_PropertyChanged;

        // Applies the default secondary style at construction, since the property-changed callback
        // runs only when IsPrimaryButton actually changes from false.
        UpdateButtonStyle();
    }

    protected override void OnParentSet()
    {
        base.OnParentSet();

        if (Parent == null)
        {
            LocalizationManager.Current.PropertyChanged -= CurrentCulture_PropertyChanged;
        }
    }

    private void CurrentCulture_PropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
    {
        if (e.PropertyName == nameof(LocalizationManager.CurrentCulture))
        {
            UpdateUI(Model);
        }
    }

    private void ServiceCategoryExpander_PropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
    {
        // Matching is case-insensitive and null-safe; any other property name is ignored.
        if (e.PropertyName?.Equals(nameof(IsVisible), StringComparison.OrdinalIgnoreCase) == true
            || e.PropertyName?.Equals(nameof(IsExpanded), StringComparison.OrdinalIgnoreCase) == true)
        {
            UpdateUI(Model);
        }
    }

    public ServiceCategory Model
    {
        get => (ServiceCategory)GetValue(ModelProperty);
        set => SetValue(ModelProperty, value);
    }

    public Color ExpanderBackgroundColor
    {
        get => (Color)GetValue(ExpanderBackgroundColorProperty);
        set => SetValue(ExpanderBackgroundColorProperty, value);
    }

    public bool IsPrimaryButton
    {
        get => (bool)GetValue(IsPrimaryButtonProperty);
        set => SetValue(IsPrimaryButtonProperty, value);
    }

    private static void OnIsPrimaryButtonChanged(BindableObject bindable, object oldValue, object newValue)
    {
        if (bindable is ServiceCategoryExpander control)
        {
            control.UpdateButtonStyle();
        }
    }

    /// <summary>
    /// Each item becomes either a 12-unit separator or one Label whose FormattedText is the label
    /// prefix followed by the content spans. For example, a label "Copay" with bold attribute and
    /// content "$20" renders "Copay: " in the bold span style, then "$20".
    /// </summary>
    private void RenderContentItems(System.Collections.Generic.IEnumerable<ServiceCategoryContentItem> items)
    {
        ExpanderContentLayout?.Clear();

        foreach (var item in items)
        {
            // Content - RichText if available, otherwise converted from ContentText
            Microsoft.Maui.Controls.FormattedString? contentText = item.ContentRichText ?? Helpers.LocalizedSpanHelper.CreateFormattedString(item.ContentText);

            // Check if this is a divider item (empty Label and no content)
            if (string.IsNullOrWhiteSpace(item.Label?.Value) && contentText == null)
            {
                ExpanderContentLayout?.Add(GetSeparator());
                // An item counts as a divider only when its label is null or whitespace and it
                // yields no content spans.
                continue;
            }

            // Render as a single formatted label
            var formattedString = new Microsoft.Maui.Controls.FormattedString();

            // Label prefix
            if (!string.IsNullOrEmpty(item.Label?.Value))
            {
                // The prefix test uses IsNullOrEmpty, so a whitespace-only label that has content
                // still produces a prefix followed by ": ".
                formattedString.Spans.Add(new Span
                {
                    Text = item.Label?.Value + ": ",
                    Style = ResourcesHelper.GetValue<Style>(item.LabelFontAttribute == Microsoft.Maui.Controls.FontAttributes.Bold ? "BodyText-Bold-Span" : "BodyText-Span")
                });
            }

            if (contentText != null)
            {
                // Copy spans from contentText using AddRange extension method
                formattedString.Spans.AddRange(contentText.Spans);
            }

            var label = new Microsoft.Maui.Controls.Label
            {
                Padding = new Thickness(0, 0, 0, 12),
                FormattedText = formattedString
            };

            ExpanderContentLayout?.Add(label);
        }
    }

    /// <summary>
    /// Legacy path: each tuple holds a label, a text and an optional font attribute, which are
    /// combined by TupleToStringConverter into plain text.
    /// </summary>
    [Obsolete("Use ContentItems instead of ContentList. This will be removed in future versions.")]
    private void RenderLegacyContentList(System.Collections.ObjectModel.ObservableCollection<System.Tuple<Models.Observables.LocalizedString, Models.Observables.LocalizedString, Microsoft.Maui.Controls.FontAttributes?>> contentList)
    {
        var converter = new Converters.TupleToStringConverter();
        ExpanderContentLayout?.Clear();

        foreach (var tuple in contentList)
        {
            // A separator is added only when both strings are exactly empty; whitespace-only
            // values still produce a label.
            if (string.Equals(tuple.Item1.Value, string.Empty, StringComparison.OrdinalIgnoreCase)
                && string.Equals(tuple.Item2.Value, string.Empty, StringComparison.OrdinalIgnoreCase))
            {
                ExpanderContentLayout?.Add(GetSeparator());
            }
            else
            {
                var label = new Microsoft.Maui.Controls.Label
                {
                    Padding = new Thickness(0, 0, 0, 12),
                    Text = (string)converter.Convert(new Tuple<string, string>(tuple.Item1.Value, tuple.Item2.Value), null, null, System.Globalization.CultureInfo.CurrentCulture),
                    Style = ResourcesHelper.GetValue<Style>(tuple.Item3 == Microsoft.Maui.Controls.FontAttributes.Bold ? "BodyText-Bold" : "BodyText")
                };

                ExpanderContentLayout?.Add(label);
            }
        }
    }

    private Microsoft.Maui.Controls.BoxView GetSeparator()
    {
        // The 12-unit height matches the bottom padding of the text labels, so dividers add the
        // same spacing as one row gap.
        return new Microsoft.Maui.Controls.BoxView
        {
            HeightRequest = 12,
            HorizontalOptions = LayoutOptions.Fill
        };
    }

    private void UpdateButtonStyle()
    {
        // Existing TouchBehavior instances are removed first so repeated calls neither stack
        // behaviors nor leave pressed feedback on a primary button.
        button.Behaviors.RemoveAll(x => x.GetType() == typeof(TouchBehavior));

        if (IsPrimaryButton)
        {
            button.Style = ResourcesHelper.GetValue<Style>("BtnPrimary");
        }
        else
        {
            button.Style = ResourcesHelper.GetValue<Style>("BtnSecondary");

            // Secondary buttons get press feedback by switching the background from "Secondary" to
            // "Gray-100", falling back to White and Gray, with opacity held at 1.
            var behavior = new TouchBehavior
            {
                DefaultBackgroundColor = ResourcesHelper.GetValue<Color>("Secondary", Colors.White),
                DefaultOpacity = 1,
                PressedBackgroundColor = ResourcesHelper.GetValue<Color>("Gray-100", Colors.Gray),
                PressedOpacity = 1
            };

            button.Behaviors.Add(behavior);
        }
    }
}
