/*
 * A dropdown field that flattens ItemsSource into ComboBoxModel rows and shows them in a
 * ComboBoxDropdownList placed on an ancestor BaseView. GetValueFromObject supplies each row's
 * text, from a string, a LocalizedString or the DisplayMemberPath property, and the optional
 * Converter supplies its disabled flag. A tap opens the list: GetComboBoxPosition sums offsets up
 * to the page and records the BaseView, GetDropDownPosition places the list below or above the
 * field, and a transparent ComboBoxBackgroundView is added so an outside tap can close it. A pick
 * writes the matching ItemsSource entry to SelectedItem, runs SelectedItemChangedCommand and
 * removes both views again. The SelectedItem callback does the reverse, mapping the item back to
 * its text and index.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Input;
using Microsoft.Maui;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Graphics;
using Bradadex.Member.Mobile.Helpers;
using Bradadex.Member.Mobile.Models.Observables;
using Bradadex.Member.Mobile.Views;

namespace Bradadex.Member.Mobile.Controls
{
  public partial class ComboBox : Microsoft.Maui.Controls.ContentView
  {
    /// <summary>
    /// Height of the field area passed to the background view; rows in GetDropDownHeight are also
    /// sized at 48.
    /// </summary>
    private const int COMBOBOX_HEIGHT = 48;

    /// <summary>
    /// Cap on the list height, so long lists scroll within 200 instead of growing.
    /// </summary>
    private const int DROPDOWN_HEIGHT_MAX = 200;

    /// <summary>
    /// Gap between the field and the list, used both below and above.
    /// </summary>
    private const int DROPDOWN_VERTICAL_SPACING = 5;

    public static readonly BindableProperty TitleStyleProperty = BindableProperty.Create(nameof (TitleStyle), typeof (Microsoft.Maui.Controls.Style), typeof (ComboBox), null, defaultBindingMode: BindingMode.TwoWay, propertyChanged: ((bindable, oldValue, newValue) =>
    {
      ComboBox comboBox = (ComboBox) bindable;
      Microsoft.Maui.Controls.Style style = newValue as Microsoft.Maui.Controls.Style;
      // On the first assignment, the label's dynamic resource link for Style is removed, so a
      // later resource change cannot replace the explicit style set next.
      if (oldValue == null)
        comboBox.titleLabel.RemoveDynamicResource(VisualElement.StyleProperty);
      comboBox.titleLabel.Style = style;
    }));

    public static readonly BindableProperty HighlightedColorProperty = BindableProperty.Create(nameof (HighlightedColor), typeof (Color), typeof (ComboBox), null, defaultBindingMode: BindingMode.TwoWay);

    public static readonly BindableProperty DropDownIconProperty = BindableProperty.Create(nameof (DropDownIcon), typeof (string), typeof (ComboBox), "dropdown_arrow", defaultBindingMode: BindingMode.TwoWay);

    public static readonly BindableProperty TitleProperty = BindableProperty.Create(nameof (Title), typeof (string), typeof (ComboBox), null, defaultBindingMode: BindingMode.TwoWay);

    public static readonly BindableProperty ShowTitleProperty = BindableProperty.Create(nameof (ShowTitle), typeof (bool), typeof (ComboBox), true, defaultBindingMode: BindingMode.TwoWay);

    /// <summary>
    /// Declared for binding; the shown methods neither read nor write it.
    /// </summary>
    public static readonly BindableProperty SimplifiedSelectedItemProperty = BindableProperty.Create(nameof (SimplifiedSelectedItem), typeof (ComboBoxModel), typeof (ComboBox), null, defaultBindingMode: BindingMode.TwoWay);

    /// <summary>
    /// Set only by the SelectedItem callback, to the display text of the matched row.
    /// </summary>
    public static readonly BindableProperty SelectedItemTextProperty = BindableProperty.Create(nameof (SelectedItemText), typeof (LocalizedString), typeof (ComboBox), defaultBindingMode: BindingMode.TwoWay);

    public static readonly BindableProperty SelectedItemColorProperty = BindableProperty.Create(nameof (SelectedItemColor), typeof (Color), typeof (ComboBox), ResourcesHelper.GetValue<Color>("Gray-900", Microsoft.Maui.Graphics.Colors.Transparent), defaultBindingMode: BindingMode.TwoWay);

    /// <summary>
    /// OneWayToSource: the control pushes picks out to the source. A non-null value is mapped back
    /// by display text; when no row has an equal name, text and index stay as they were.
    /// </summary>
    public static readonly BindableProperty SelectedItemProperty = BindableProperty.Create(nameof (SelectedItem), typeof (object), typeof (ComboBox), defaultBindingMode: BindingMode.OneWayToSource, propertyChanged: ((bindable, oldValue, newValue) =>
    {
      if (!(bindable is ComboBox comboBox) || newValue == null)
        return;
      LocalizedString displayString = comboBox.GetValueFromObject(comboBox.SelectedItem);
      if (displayString == null || comboBox.SimplifiedItemSource == null)
        return;
      // Rows are matched by LocalizedString equality of names, so with duplicate names the first
      // row wins.
      ComboBoxModel comboBoxModel = comboBox.SimplifiedItemSource.FirstOrDefault(x => displayString.Equals(x?.Name));
      if (comboBoxModel == null)
        return;
      comboBox.SelectedItemText = displayString;
      comboBox.SelectedItemIndex = comboBox.SimplifiedItemSource.IndexOf(comboBoxModel);
    }));

    /// <summary>
    /// Position in SimplifiedItemSource; also used to index ItemsSource when a row is picked.
    /// </summary>
    public static readonly BindableProperty SelectedItemIndexProperty = BindableProperty.Create(nameof (SelectedItemIndex), typeof (int), typeof (ComboBox), defaultBindingMode: BindingMode.TwoWay);

    /// <summary>
    /// Every non-null assignment rebuilds the rows. Setting null leaves the previous rows in place.
    /// </summary>
    public static readonly BindableProperty ItemsSourceProperty = BindableProperty.Create(nameof (ItemsSource), typeof (object), typeof (ComboBox), defaultBindingMode: BindingMode.TwoWay, propertyChanged: ((bindable, oldValue, newValue) =>
    {
      if (!(bindable is ComboBox comboBox) || newValue == null)
        return;
      comboBox.SetItemSource();
    }));

    /// <summary>
    /// Built by SetItemSource; the dropdown list shows exactly this list.
    /// </summary>
    public static readonly BindableProperty SimplifiedItemSourceProperty = BindableProperty.Create(nameof (SimplifiedItemSource), typeof (IList<ComboBoxModel>), typeof (ComboBox), defaultBindingMode: BindingMode.TwoWay);

    public static readonly BindableProperty ShowDropdownResultProperty = BindableProperty.Create(nameof (ShowDropdownResult), typeof (bool), typeof (ComboBox), defaultBindingMode: BindingMode.TwoWay);

    public static readonly BindableProperty DisplayMemberPathProperty = BindableProperty.Create(nameof (DisplayMemberPath), typeof (string), typeof (ComboBox), defaultBindingMode: BindingMode.TwoWay);

    /// <summary>
    /// Called once per item with target type bool; a non-null result becomes that row's IsDisabled.
    /// </summary>
    public static readonly BindableProperty ConverterProperty = BindableProperty.Create("Converter", typeof (IValueConverter), typeof (ComboBox), defaultBindingMode: BindingMode.TwoWay);

    /// <summary>
    /// Receives the newly selected ItemsSource entry, and only when CanExecute returns true.
    /// </summary>
    public static readonly BindableProperty SelectedItemChangedCommandProperty = BindableProperty.Create("SelectedItemChangedCommand", typeof (ICommand), typeof (ComboBox), defaultBindingMode: BindingMode.TwoWay);

    /// <summary>
    /// Set when the background view closed the list, so that the next DropDown_Clicked only clears
    /// it.
    /// </summary>
    private bool closeDropDownOnBackgroundTap;

    /// <summary>
    /// Created on first opening and kept until the list is hidden; its ItemSelected handler is
    /// removed then to avoid a second subscription.
    /// </summary>
    private ComboBoxDropdownList _comboBoxDropdownList;

    /// <summary>
    /// Found and stored by GetComboBoxPosition; HideResultList removes views from this same
    /// instance.
    /// </summary>
    private BaseView _baseView;

    /// <summary>
    /// Created anew on each opening and dropped on hide.
    /// </summary>
    private ComboBoxBackgroundView contentView;

    public ComboBox()
    {
      this.InitializeComponent();
    }

    /// <summary>
    /// Raised with true when the list is shown and with false on every hide.
    /// </summary>
    public event EventHandler<FocusEventArgs> Focused;

    public Microsoft.Maui.Controls.Style TitleStyle
    {
      get
      {
        return (Microsoft.Maui.Controls.Style) this.GetValue(ComboBox.TitleStyleProperty);
      }
      set
      {
        this.SetValue(ComboBox.TitleStyleProperty, value);
      }
    }

    public Color HighlightedColor
    {
      get
      {
        return (Color) this.GetValue(ComboBox.HighlightedColorProperty);
      }
      set
      {
        this.SetValue(ComboBox.HighlightedColorProperty, value);
      }
    }

    public string DropDownIcon
    {
      get
      {
        return (string) this.GetValue(ComboBox.DropDownIconProperty);
      }
      set
      {
        this.SetValue(ComboBox.DropDownIconProperty, value);
      }
    }

    public string Title
    {
      get
      {
        return (string) this.GetValue(ComboBox.TitleProperty);
      }
      set
      {
        this.SetValue(ComboBox.TitleProperty, value);
      }
    }

    public bool ShowTitle
    {
      get
      {
        return (bool) this.GetValue(ComboBox.ShowTitleProperty);
      }
      set
      {
        this.SetValue(ComboBox.ShowTitleProperty, value);
      }
    }

    public ComboBoxModel SimplifiedSelectedItem
    {
      get
      {
        return (ComboBoxModel) this.GetValue(ComboBox.SimplifiedSelectedItemProperty);
      }
      set
      {
        this.SetValue(ComboBox.SimplifiedSelectedItemProperty, value);
      }
    }

    public LocalizedString SelectedItemText
    {
      get
      {
        return (LocalizedString) this.GetValue(ComboBox.SelectedItemTextProperty);
      }
      set
      {
        this.SetValue(ComboBox.SelectedItemTextProperty, value);
      }
    }

    public Color SelectedItemColor
    {
      get
      {
        return (Color) this.GetValue(ComboBox.SelectedItemColorProperty);
      }
      set
      {
        this.SetValue(ComboBox.SelectedItemColorProperty, value);
      }
    }

    public object SelectedItem
    {
      get
      {
        return this.GetValue(ComboBox.SelectedItemProperty);
      }
      set
      {
        this.SetValue(ComboBox.SelectedItemProperty, value);
      }
    }

    public int SelectedItemIndex
    {
      get
      {
        return (int) this.GetValue(ComboBox.SelectedItemIndexProperty);
      }
      set
      {
        this.SetValue(ComboBox.SelectedItemIndexProperty, value);
      }
    }

    public object ItemsSource
    {
      get
      {
        return this.GetValue(ComboBox.ItemsSourceProperty);
      }
      set
      {
        this.SetValue(ComboBox.ItemsSourceProperty, value);
      }
    }

    public IList<ComboBoxModel> SimplifiedItemSource
    {
      get
      {
        return (IList<ComboBoxModel>) this.GetValue(ComboBox.SimplifiedItemSourceProperty);
      }
      set
      {
        this.SetValue(ComboBox.SimplifiedItemSourceProperty, value);
      }
    }

    public bool ShowDropdownResult
    {
      get
      {
        return (bool) this.GetValue(ComboBox.ShowDropdownResultProperty);
      }
      set
      {
        this.SetValue(ComboBox.ShowDropdownResultProperty, value);
      }
    }

    public string DisplayMemberPath
    {
      get
      {
        return (string) this.GetValue(ComboBox.DisplayMemberPathProperty);
      }
      set
      {
        this.SetValue(ComboBox.DisplayMemberPathProperty, value);
      }
    }

    public IValueConverter Converter
    {
      get
      {
        return (IValueConverter) this.GetValue(ComboBox.ConverterProperty);
      }
      set
      {
        this.SetValue(ComboBox.ConverterProperty, value);
      }
    }

    public ICommand SelectedItemChangedCommand
    {
      get
      {
        return (ICommand) this.GetValue(ComboBox.SelectedItemChangedCommandProperty);
      }
      set
      {
        this.SetValue(ComboBox.SelectedItemChangedCommandProperty, value);
      }
    }

    private void SetItemSource()
    {
      List<ComboBoxModel> comboBoxModelList = new List<ComboBoxModel>();
      // An ItemsSource that is not an IList returns early and keeps the old rows. Null entries
      // still produce a row with empty text, so rows stay aligned one to one with ItemsSource.
      if (!(this.ItemsSource is System.Collections.IList itemsSource))
        return;
      foreach (object data in itemsSource)
      {
        LocalizedString stringFromObject = this.GetValueFromObject(data);
        if (stringFromObject != null)
        {
          ComboBoxModel comboBoxModel = new ComboBoxModel()
          {
            Name = stringFromObject
          };
          if (this.Converter != null)
          {
            object isDisabled = this.Converter.Convert(data, typeof (bool), null, System.Globalization.CultureInfo.InvariantCulture);
            // The result is cast to bool, so the converter must return a bool or null; any other
            // type throws InvalidCastException.
            if (isDisabled != null)
              comboBoxModel.IsDisabled = (bool) isDisabled;
          }
          comboBoxModelList.Add(comboBoxModel);
        }
      }
      // Keeps the stored index inside the new list: index 4 with 3 rows resets to 0. This runs
      // before the rows are published, so bindings never see an index past the end.
      if (this.SelectedItemIndex >= comboBoxModelList.Count)
        this.SelectedItemIndex = 0;
      this.SimplifiedItemSource = comboBoxModelList;
    }

    private void DropDown_Clicked(object sender, EventArgs e)
    {
      // A click just after a background close would reopen the list; skipping the toggle once and
      // clearing the flag prevents that.
      if (!this.closeDropDownOnBackgroundTap)
      {
        this.ShowDropdownResult = !this.ShowDropdownResult;
        // The icon names follow ShowDropdownResult, so the arrow points up only while the list is
        // open.
        this.DropDownIcon = this.ShowDropdownResult ? "dropdown_up_arrow" : "dropdown_arrow";
        if (this.ShowDropdownResult)
          this.DisplayResultList();
        else
          this.HideResultList();
      }
      this.closeDropDownOnBackgroundTap = false;
    }

    private void HideResultList()
    {
      // With no BaseView known there is nothing to remove, but the open state and icon are still
      // reset and Focused(false) is still raised.
      if (this._baseView != null)
      {
        if (this._comboBoxDropdownList != null)
        {
          this._baseView.Remove(this._comboBoxDropdownList);
          this._comboBoxDropdownList.ItemSelected -= this.ComboBoxDropdownListItemSelected;
          this._comboBoxDropdownList = null;
        }
        if (this.contentView != null)
        {
          this._baseView.Remove(this.contentView);
          this.contentView = null;
        }
      }
      this.ShowDropdownResult = false;
      this.DropDownIcon = "dropdown_arrow";
      EventHandler<FocusEventArgs> focused = this.Focused;
      if (focused == null)
        return;
      focused(this, new FocusEventArgs(this, false));
    }

    private void DisplayResultList()
    {
      (double x, double y) position = this.GetComboBoxPosition();
      (double, double) dropDownPosition = this.GetDropDownPosition(position);
      // Without a BaseView ancestor the list cannot be shown and nothing is added.
      if (this._baseView == null)
        return;
      if (this._comboBoxDropdownList == null)
      {
        this._comboBoxDropdownList = new ComboBoxDropdownList();
        this._comboBoxDropdownList.ItemSelected += this.ComboBoxDropdownListItemSelected;
      }
      // A null highlight color is filled from the resource once and kept on the control.
      if (this.HighlightedColor == null)
        this.HighlightedColor = ResourcesHelper.GetValue<Color>("Gray-900", Colors.Gray);
      // An empty list shows nothing; the dropdown list created above is kept for reuse.
      if (this.SimplifiedItemSource == null || this.SimplifiedItemSource.Count == 0)
        return;
      this._comboBoxDropdownList.HighlightedColor = this.HighlightedColor;
      this._comboBoxDropdownList.SimplifiedItemSource = this.SimplifiedItemSource;
      // SelectedItemIndex must be within SimplifiedItemSource here; SetItemSource keeps it below
      // Count.
      this._comboBoxDropdownList.SelectedItem = this.SimplifiedItemSource[this.SelectedItemIndex];
      this._comboBoxDropdownList.SelectedItemIndex = this.SelectedItemIndex;
      // x is used as both the left and right margin, so the list is inset by the field's x offset
      // on each side.
      this._comboBoxDropdownList.TopMargin = new Thickness(dropDownPosition.Item1, dropDownPosition.Item2, dropDownPosition.Item1, 0.0);
      this.contentView = new ComboBoxBackgroundView();
      this.contentView.BackgroundColor = Microsoft.Maui.Graphics.Colors.Transparent;
      this.contentView.CloseDropDown = new Action(this.CloseDropDown);
      this.contentView.XPosition = position.x;
      // The field's tap area starts below the title label, so its height is added to the combo's
      // top.
      this.contentView.YPosition = position.y + (this.titleLabel?.Height ?? 0.0);
      this.contentView.ComboBoxWidth = this.Width;
      this.contentView.ComboBoxHeight = COMBOBOX_HEIGHT;
      this._baseView.Add(this.contentView);
      this._baseView.Add(this._comboBoxDropdownList);
      EventHandler<FocusEventArgs> focused = this.Focused;
      if (focused == null)
        return;
      focused(this, new FocusEventArgs(this, true));
    }

    private void CloseDropDown()
    {
      this.closeDropDownOnBackgroundTap = true;
      this.HideResultList();
    }

    /// <summary>
    /// The index refers to SimplifiedItemSource but is applied to ItemsSource directly. This relies
    /// on SetItemSource building one model per ItemsSource entry, in the same order. While nothing
    /// is selected the unset index reads 0, so a first pick of the first row selects it too.
    /// </summary>
    private void ComboBoxDropdownListItemSelected(object sender, int index)
    {
      // Re-picking the row that is already selected only closes the list, without another command
      // call.
      if (index != this.SelectedItemIndex || this.SelectedItem == null)
      {
        // When ItemsSource is not an IList, SelectedItem becomes null.
        this.SelectedItem = (ItemsSource as System.Collections.IList)?[index];
        if (SelectedItemChangedCommand?.CanExecute(SelectedItem) ?? false)
        {
          SelectedItemChangedCommand.Execute(SelectedItem);
        }
      }
      this.HideResultList();
    }

    private double GetDropDownHeight()
    {
      // Each row is 48 high: 3 rows give 144, 5 rows give 240, capped to 200.
      return this.SimplifiedItemSource.Count * 48 > DROPDOWN_HEIGHT_MAX ? DROPDOWN_HEIGHT_MAX : this.SimplifiedItemSource.Count * 48;
    }

    /// <summary>
    /// Places the list 5 below the field, or above it when its bottom would pass the base view's
    /// height. With no base view height it stays below. Example: y = 300, Height = 70, list 200:
    /// below spans 375 to 575, so with a base height of 500 it moves to 300 - 200 - 5 = 95.
    /// </summary>
    private (double x, double y) GetDropDownPosition((double x, double y) comboBoxPosition)
    {
      double dropDownHeight = this.GetDropDownHeight();
      double belowY = comboBoxPosition.y + this.Height + DROPDOWN_VERTICAL_SPACING;
      double aboveY = comboBoxPosition.y - dropDownHeight - DROPDOWN_VERTICAL_SPACING;
      double belowBottom = belowY + dropDownHeight;
      double? height = this._baseView?.Height;
      // When the base view height is unknown, HasValue is false and the list stays below whatever
      // GetValueOrDefault returns.
      double y = belowBottom > height.GetValueOrDefault() & height.HasValue ? aboveY : belowY;
      return (comboBoxPosition.x, y);
    }

    /// <summary>
    /// Sums X and Y of the control and each VisualElement ancestor below the Page, giving a
    /// position relative to the page content. Example: Y 20 inside a layout at Y 100 inside a base
    /// view at Y 0 gives y 120.
    /// </summary>
    private (double x, double y) GetComboBoxPosition()
    {
      double x = 0.0;
      double y = 0.0;
      VisualElement parent = this;
      while (parent != null)
      {
        x += parent.X;
        y += parent.Y;
        // Each BaseView met overwrites the field, so the outermost one below the page is kept.
        if (parent is BaseView baseView)
          this._baseView = baseView;
        parent = parent.Parent as VisualElement;
        // The Page's own offset is left out, and the walk also ends at a parent that is not a
        // VisualElement.
        if (parent is Microsoft.Maui.Controls.Page)
          parent = null;
      }
      return (x, y);
    }

    private LocalizedString GetValueFromObject(object data)
    {
      // A string is wrapped in a LocalizedString that always returns that same text.
      if (data is string stringData)
        return new LocalizedString(() => stringData);
      if (data is LocalizedString localizedData)
        return localizedData;
      // For other types DisplayMemberPath names a public property; a missing property or null data
      // gives empty text. Type.GetProperty throws on a null name, so DisplayMemberPath must be set
      // for such items.
      PropertyInfo property = data?.GetType().GetProperty(this.DisplayMemberPath);
      object sourceValue = property?.GetValue(data);
      if (sourceValue is LocalizedString localizedValue)
        return localizedValue;
      // Values that are not LocalizedString are shown through ToString, with null shown as an
      // empty string.
      return new LocalizedString(() => sourceValue?.ToString() ?? string.Empty);
    }
  }
}
