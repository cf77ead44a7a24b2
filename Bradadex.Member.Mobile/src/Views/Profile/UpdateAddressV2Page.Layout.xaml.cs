/*
 * Builds the home or mailing address form in code: a header and a seven-row, two-column grid of
 * entries, a state picker and a save button, each bound to the view model field's Value, Errors
 * and IsValid. IsMailingAddress triggers swap the titles and the page automation id, and show the
 * update-from-home row. IsFormEnabled gates every input.
 */
using CommunityToolkit.Maui.Converters;
using CommunityToolkit.Mvvm.Input;
using Microsoft.Maui;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Controls.Xaml;
using Bradadex.Member.Mobile.Common;
using Bradadex.Member.Mobile.Controls;
using Bradadex.Member.Mobile.Extensions.Localization;
using Bradadex.Member.Mobile.Models.Observables;
using Bradadex.Member.Mobile.ViewModels.Profile;

namespace Bradadex.Member.Mobile.Views.Profile;

[XamlFilePath("Views\\Profile\\UpdateAddressV2Page.xaml")]
public partial class UpdateAddressV2Page : FadePage
{
    /// <summary>
    /// Builds the page in code. The checkbox shows the inverse of IsFormEnabled, so checking it for
    /// a mailing address means the entry fields are disabled.
    /// </summary>
    private void InitializeComponent()
    {
        AutomationId = "pg_UpdateAddress_Home";
        SetValue(Microsoft.Maui.Controls.PlatformConfiguration.iOSSpecific.Page.UseSafeAreaProperty, false);
        HideSoftInputOnTapped = true;
        Shell.SetNavBarIsVisible(this, false);

        Triggers.Add(new DataTrigger(typeof(FadePage))
        {
            Binding = new Binding(nameof(UpdateAddressV2PageViewModel.IsMailingAddress)),
            Value = "True",
            Setters = { new Setter { Property = AutomationIdProperty, Value = "pg_UpdateAddress_Mail" } }
        });

        var header = new HeaderView();
        header.SetValue(HeaderView.LeftImageAutomationIdProperty, "btn_UpdateAddress_Back");
        header.SetBinding(HeaderView.LeftImageCommandProperty, new Binding(nameof(UpdateAddressV2PageViewModel.BackCommand)));
        header.Triggers.Add(new DataTrigger(typeof(HeaderView))
        {
            Binding = new Binding(nameof(UpdateAddressV2PageViewModel.IsMailingAddress)),
            Value = "True",
            Setters = { new Setter { Property = HeaderView.TextProperty, Value = Translate("Profile_UpdateAddressForm_TitleMailingText") } }
        });
        header.Triggers.Add(new DataTrigger(typeof(HeaderView))
        {
            Binding = new Binding(nameof(UpdateAddressV2PageViewModel.IsMailingAddress)),
            Value = "False",
            Setters = { new Setter { Property = HeaderView.TextProperty, Value = Translate("Profile_UpdateAddressForm_TitleHomeText") } }
        });

        var form = new Grid
        {
            Margin = new Thickness(16),
            ColumnDefinitions =
            {
                new ColumnDefinition(GridLength.Star),
                new ColumnDefinition(GridLength.Star)
            },
            RowDefinitions =
            {
                new RowDefinition(GridLength.Auto),
                new RowDefinition(GridLength.Auto),
                new RowDefinition(GridLength.Auto),
                new RowDefinition(GridLength.Auto),
                new RowDefinition(GridLength.Auto),
                new RowDefinition(GridLength.Auto),
                new RowDefinition(GridLength.Auto)
            }
        };

        var addressTypeLabel = new Label
        {
            Padding = new Thickness(0, 8, 0, 0)
        };
        Grid.SetRow(addressTypeLabel, 0);
        Grid.SetColumnSpan(addressTypeLabel, 2);
        addressTypeLabel.SetDynamicResource(Label.FontFamilyProperty, "SourceSansPro-SemiBold");
        addressTypeLabel.Style = (Style)StaticResource("Header-XSmall");
        addressTypeLabel.Triggers.Add(new DataTrigger(typeof(Label))
        {
            Binding = new Binding(nameof(UpdateAddressV2PageViewModel.IsMailingAddress)),
            Value = "True",
            Setters = { new Setter { Property = Label.TextProperty, Value = Translate("Profile_MailingAddress_Text") } }
        });
        addressTypeLabel.Triggers.Add(new DataTrigger(typeof(Label))
        {
            Binding = new Binding(nameof(UpdateAddressV2PageViewModel.IsMailingAddress)),
            Value = "False",
            Setters = { new Setter { Property = Label.TextProperty, Value = Translate("Profile_HomeAddress_Text") } }
        });
        form.Children.Add(addressTypeLabel);

        var updateFromHomeRow = new Grid
        {
            Padding = new Thickness(0, 16, 0, 0)
        };
        Grid.SetRow(updateFromHomeRow, 1);
        Grid.SetColumnSpan(updateFromHomeRow, 2);
        updateFromHomeRow.SetBinding(IsVisibleProperty, new Binding(nameof(UpdateAddressV2PageViewModel.IsMailingAddress)));

        var updateFromHomeLabel = new Label
        {
            HorizontalOptions = LayoutOptions.Start,
            Style = (Style)StaticResource("BodyText")
        };
        updateFromHomeLabel.SetBinding(Label.TextProperty, Translate("Profile_UpdateAddressForm_UpdateFromHomeText"));
        updateFromHomeRow.Children.Add(updateFromHomeLabel);

        var updateFromHomeCheckBox = new BradadexCheckBox
        {
            AutomationId = "chk_UpdateAddress_UpdateFromHome",
            HorizontalOptions = LayoutOptions.End
        };
        updateFromHomeCheckBox.SetBinding(BradadexCheckBox.IsCheckedProperty,
            new Binding(nameof(UpdateAddressV2PageViewModel.IsFormEnabled), converter: new InvertedBoolConverter()));
        updateFromHomeCheckBox.SetDynamicResource(BradadexCheckBox.ColorProperty, "Primary");
        updateFromHomeRow.Children.Add(updateFromHomeCheckBox);
        form.Children.Add(updateFromHomeRow);

        var streetEntry = new BradadexEntry
        {
            AutomationId = "entry_UpdateAddress_Street",
            Padding = new Thickness(0, 16, 0, 0)
        };
        streetEntry.SetBinding(BradadexEntry.TitleProperty, Translate("Profile_UpdateAddressForm_StreetText"));
        Grid.SetRow(streetEntry, 2);
        Grid.SetColumnSpan(streetEntry, 2);
        streetEntry.SetBinding(BradadexEntry.ErrorsSourceProperty, new Binding("Street.Errors"));
        streetEntry.SetBinding(BradadexEntry.IsEnabledProperty, new Binding(nameof(UpdateAddressV2PageViewModel.IsFormEnabled)));
        streetEntry.SetBinding(BradadexEntry.IsValidProperty, new Binding("Street.IsValid"));
        streetEntry.Style = (Style)StaticResource("BRADADEXEntryStyle");
        streetEntry.SetBinding(BradadexEntry.TextProperty, new Binding("Street.Value"));
        form.Children.Add(streetEntry);

        var aptEntry = new BradadexEntry
        {
            AutomationId = "entry_UpdateAddress_Apt",
            Padding = new Thickness(0, 16, 0, 0)
        };
        aptEntry.SetBinding(BradadexEntry.TitleProperty, Translate("Profile_UpdateAddressForm_AptText"));
        Grid.SetRow(aptEntry, 3);
        Grid.SetColumnSpan(aptEntry, 2);
        aptEntry.SetBinding(BradadexEntry.IsEnabledProperty, new Binding(nameof(UpdateAddressV2PageViewModel.IsFormEnabled)));
        aptEntry.Style = (Style)StaticResource("BRADADEXEntryStyle");
        aptEntry.SetBinding(BradadexEntry.TextProperty, new Binding("Line2.Value"));
        form.Children.Add(aptEntry);

        var cityEntry = new BradadexEntry
        {
            AutomationId = "entry_UpdateAddress_City",
            Padding = new Thickness(0, 16, 0, 0)
        };
        cityEntry.SetBinding(BradadexEntry.TitleProperty, Translate("Profile_UpdateAddressForm_CityText"));
        Grid.SetRow(cityEntry, 4);
        Grid.SetColumnSpan(cityEntry, 2);
        cityEntry.SetBinding(BradadexEntry.ErrorsSourceProperty, new Binding("City.Errors"));
        cityEntry.SetBinding(BradadexEntry.IsEnabledProperty, new Binding(nameof(UpdateAddressV2PageViewModel.IsFormEnabled)));
        cityEntry.SetBinding(BradadexEntry.IsValidProperty, new Binding("City.IsValid"));
        cityEntry.Style = (Style)StaticResource("BRADADEXEntryStyle");
        cityEntry.SetBinding(BradadexEntry.TextProperty, new Binding("City.Value"));
        form.Children.Add(cityEntry);

        var stateColumn = new VerticalStackLayout();
        Grid.SetRow(stateColumn, 5);
        Grid.SetColumn(stateColumn, 0);

        var stateComboBox = new ComboBox
        {
            AutomationId = "combobox_UpdateAddress_State",
            Padding = new Thickness(0, 16, 8, 0)
        };
        stateComboBox.SetBinding(ComboBox.TitleProperty, Translate("Profile_UpdateAddressForm_StateText"));
        stateComboBox.SetValue(ComboBox.DisplayMemberPathProperty, "Abbreviation");
        stateComboBox.SetDynamicResource(ComboBox.HighlightedColorProperty, "Primary");
        stateComboBox.SetBinding(IsEnabledProperty, new Binding(nameof(UpdateAddressV2PageViewModel.IsFormEnabled)));
        stateComboBox.SetBinding(ComboBox.ItemsSourceProperty, new Binding(nameof(UpdateAddressV2PageViewModel.States)));
        stateComboBox.SetBinding(ComboBox.SelectedItemProperty, new Binding("State.Value", BindingMode.TwoWay));
        stateComboBox.SetDynamicResource(ComboBox.SelectedItemColorProperty, "Gray-900");
        stateComboBox.SetValue(ComboBox.ShowTitleProperty, true);
        stateComboBox.SetValue(ComboBox.TitleStyleProperty, StaticResource("BodyText-Small-w-Disabled"));
        stateColumn.Children.Add(stateComboBox);

        var stateErrors = new VerticalStackLayout
        {
            Spacing = 0
        };
        stateErrors.SetBinding(BindableLayout.ItemsSourceProperty, new Binding("State.Errors"));
        stateErrors.SetBinding(IsVisibleProperty, new Binding("State.Errors", converter: new IsListNotNullOrEmptyConverter()));
        stateColumn.Children.Add(stateErrors);
        form.Children.Add(stateColumn);

        var zipEntry = new BradadexEntry
        {
            AutomationId = "entry_UpdateAddress_Zip",
            Padding = new Thickness(8, 16, 0, 0)
        };
        zipEntry.SetBinding(BradadexEntry.TitleProperty, Translate("Profile_UpdateAddressForm_ZipText"));
        Grid.SetRow(zipEntry, 5);
        Grid.SetColumn(zipEntry, 1);
        zipEntry.SetValue(BradadexEntry.EntryHeightProperty, 44d);
        zipEntry.SetBinding(BradadexEntry.ErrorsSourceProperty, new Binding("ZipCode.Errors"));
        zipEntry.SetBinding(BradadexEntry.IsEnabledProperty, new Binding(nameof(UpdateAddressV2PageViewModel.IsFormEnabled)));
        zipEntry.SetBinding(BradadexEntry.IsValidProperty, new Binding("ZipCode.IsValid"));
        zipEntry.SetValue(BradadexEntry.KeyboardProperty, Keyboard.Numeric);
        zipEntry.SetValue(BradadexEntry.MaxLengthProperty, 5);
        zipEntry.Style = (Style)StaticResource("BRADADEXEntryStyle");
        zipEntry.SetBinding(BradadexEntry.TextProperty, new Binding("ZipCode.Value"));
        form.Children.Add(zipEntry);

        var saveButton = new Button
        {
            AutomationId = "btn_UpdateAddress_Save",
            Margin = new Thickness(0, 24, 0, 0),
            CornerRadius = 8
        };
        Grid.SetRow(saveButton, 6);
        Grid.SetColumnSpan(saveButton, 2);
        saveButton.SetBinding(Button.CommandProperty, new Binding(nameof(UpdateAddressV2PageViewModel.SubmitCommand)));
        saveButton.SetDynamicResource(StyleProperty, "BtnPrimary");
        saveButton.SetBinding(Button.TextProperty, Translate("Profile_UpdateAddressPage_Save"));
        form.Children.Add(saveButton);

        var scrollView = new ScrollView
        {
            Content = form
        };

        var baseView = new BaseView
        {
            Header = header,
            Body = scrollView
        };

        Content = baseView;
    }

    /// <summary>
    /// Evaluates the translate extension with a null service provider and returns a binding, not a
    /// string.
    /// </summary>
    private static BindingBase Translate(string key) =>
        ((IMarkupExtension<BindingBase>)new TranslateExtension { Source = key }).ProvideValue(null);

    /// <summary>
    /// Reads only application resources; the page's own Resources are never searched here.
    /// </summary>
    private static object StaticResource(string key) =>
        Application.Current.Resources[key];
}
