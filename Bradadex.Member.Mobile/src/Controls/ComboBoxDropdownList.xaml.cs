/*
 * Drop-down list for a combo box: choosing a ComboBoxModel, through the SelectedItem binding or by
 * tapping an item whose tap parameter is that model, highlights the matching child of
 * bindableLayout and scrolls it into view. When a previous selection existed, an enabled item's
 * position is written to SelectedItemIndex. A disabled item leaves the index unchanged and raises
 * ItemSelected with it instead. SimplifiedItemSource must be set before a selection arrives,
 * because its item order gives the child index.
 */
using System;
using System.CodeDom.Compiler;
using System.Diagnostics.CodeAnalysis;
using CommunityToolkit.Mvvm.ComponentModel;
using Microsoft.Maui;
using Microsoft.Maui.Controls;
using Bradadex.Member.Mobile.Helpers;
using Microsoft.Maui.Controls.Shapes;
using Microsoft.Maui.Graphics;

namespace Bradadex.Member.Mobile.Controls
{
    public partial class ComboBoxDropdownList : VerticalStackLayout
    {
        /// <summary>
        /// Text color given to the label of the selected item.
        /// </summary>
        public static readonly BindableProperty HighlightedColorProperty = BindableProperty.Create(nameof(HighlightedColor), typeof(Color), typeof(ComboBoxDropdownList), default(Color), BindingMode.TwoWay);

        public static readonly BindableProperty SimplifiedItemSourceProperty = BindableProperty.Create(nameof(SimplifiedItemSource), typeof(System.Collections.Generic.IList<ComboBoxModel>), typeof(ComboBoxDropdownList), default(System.Collections.Generic.IList<ComboBoxModel>), BindingMode.TwoWay);

        /// <summary>
        /// Only this property has a change callback that drives highlighting and index updates;
        /// setting SelectedItemIndex directly does neither.
        /// </summary>
        public static readonly BindableProperty SelectedItemProperty = BindableProperty.Create(nameof(SelectedItem), typeof(ComboBoxModel), typeof(ComboBoxDropdownList), default(ComboBoxModel), BindingMode.TwoWay, propertyChanged: SelectedItemPropertyChanged);

        public static readonly BindableProperty SelectedItemIndexProperty = BindableProperty.Create(nameof(SelectedItemIndex), typeof(int), typeof(ComboBoxDropdownList), default(int), BindingMode.TwoWay);

        public static readonly BindableProperty TopMarginProperty = BindableProperty.Create(nameof(TopMargin), typeof(Thickness), typeof(ComboBoxDropdownList), default(Thickness), BindingMode.TwoWay, propertyChanged: TopMarginPropertyChanged);

        /// <summary>
        /// Carries SelectedItemIndex and is raised when a disabled item is chosen or when the
        /// already-indexed item is tapped again.
        /// </summary>
        public event EventHandler<int> ItemSelected;

        public ComboBoxDropdownList()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Gets or sets the Highlighted Text Color. This is a bindable property.
        /// </summary>
        public Color HighlightedColor
        {
            get => (Color)GetValue(HighlightedColorProperty);
            set => SetValue(HighlightedColorProperty, value);
        }

        /// <summary>
        /// Gets or sets the Simplified Item source. This is a bindable property.
        /// </summary>
        public System.Collections.Generic.IList<ComboBoxModel> SimplifiedItemSource
        {
            get => (System.Collections.Generic.IList<ComboBoxModel>)GetValue(SimplifiedItemSourceProperty);
            set => SetValue(SimplifiedItemSourceProperty, value);
        }

        /// <summary>
        /// Gets or sets the Selected Item. This is a bindable property.
        /// </summary>
        public ComboBoxModel SelectedItem
        {
            get => (ComboBoxModel)GetValue(SelectedItemProperty);
            set => SetValue(SelectedItemProperty, value);
        }

        /// <summary>
        /// Gets or sets the Selected Index. This is a bindable property.
        /// </summary>
        public int SelectedItemIndex
        {
            get => (int)GetValue(SelectedItemIndexProperty);
            set => SetValue(SelectedItemIndexProperty, value);
        }

        private static void TopMarginPropertyChanged(BindableObject bindable, object oldValue, object newValue)
        {
            if (bindable is ComboBoxDropdownList control && newValue != null)
            {
                // The whole TopMargin thickness is copied to Margin, not just its top edge.
                control.Margin = control.TopMargin;
            }
        }

        /// <summary>
        /// Gets or sets the Top Margin. This is a bindable property.
        /// </summary>
        public Thickness TopMargin
        {
            get => (Thickness)GetValue(TopMarginProperty);
            set => SetValue(TopMarginProperty, value);
        }

        private static void SelectedItemPropertyChanged(BindableObject bindable, object oldValue, object newValue)
        {
            // Clearing the selection to null does nothing here, so the previous highlight and
            // index stay as they were.
            if (bindable is ComboBoxDropdownList picker && newValue != null)
            {
                picker.UpdateSelectedItem(oldValue);
            }
        }

        /// <summary>
        /// Example: with items A, B, C and B selected, choosing C gives index 2, styles child 2,
        /// and because B was set before, SelectedItemIndex becomes 2.
        /// </summary>
        private void UpdateSelectedItem(object oldValue)
        {
            var index = SimplifiedItemSource.IndexOf(SelectedItem);
            var childView = bindableLayout.Children[index];

            if (childView is Label dropDownLabel)
            {
                // Falls back to light gray when the ComboBoxGray resource cannot be found.
                dropDownLabel.BackgroundColor = ResourcesHelper.GetValue<Color>("ComboBoxGray", Colors.LightGray);
                dropDownLabel.TextColor = HighlightedColor;

                // Scrolling is queued on the dispatcher and runs without animation, placing the
                // label at the start of the scroll view.
                Dispatcher.Dispatch(async () =>
                {
                    await dropDownScrollView.ScrollToAsync(dropDownLabel, ScrollToPosition.Start, false);
                });
            }

            // The first selection, with no earlier item, only highlights and leaves
            // SelectedItemIndex and ItemSelected untouched.
            if (oldValue != null)
            {
                SetSelectedItem();
            }
        }

        private void SetSelectedItem()
        {
            // A disabled item is still highlighted above, but its index is not stored.
            if (SelectedItem != null && !SelectedItem.IsDisabled)
            {
                SelectedItemIndex = SimplifiedItemSource.IndexOf(SelectedItem);
            }
            else
            {
                // Reports the earlier index, so listeners see that the selection did not move.
                ItemSelected?.Invoke(this, SelectedItemIndex);
            }
        }

        private void TapGestureRecognizer_Tapped(object sender, TappedEventArgs e)
        {
            if (e.Parameter is ComboBoxModel selectedValue)
            {
                SelectedItem = selectedValue;

                // Tapping the item that is already selected sets an equal value, so the property
                // callback does not run, and this check raises ItemSelected in that case. Example:
                // with C at index 2 already selected, tapping C gives IndexOf 2, which equals 2,
                // so the event fires with 2.
                if (SimplifiedItemSource.IndexOf(SelectedItem) == SelectedItemIndex)
                    ItemSelected?.Invoke(this, SelectedItemIndex);
            }
        }
    }
}
