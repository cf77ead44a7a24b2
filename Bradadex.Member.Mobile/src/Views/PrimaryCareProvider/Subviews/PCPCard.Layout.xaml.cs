/*
 * Builds a provider card in code. Taps on the details, call office and select areas pass the
 * card's Model to DetailsCommand, CallOfficeCommand or SelectCommand. The tag row hides when new
 * patients are not allowed and there is no language text.
 */
using System.Diagnostics.CodeAnalysis;
using CommunityToolkit.Maui.Behaviors;
using Microsoft.Maui.Controls.Shapes;
using Microsoft.Maui.Controls.Xaml;
using Microsoft.Maui.Layouts;
using Bradadex.Member.Mobile.Converters;
using Bradadex.Member.Mobile.Extensions.Localization;

namespace Bradadex.Member.Mobile.Views.PrimaryCareProvider.Subviews;

public partial class PCPCard : ContentView
{   
    private PCPCard pcpCard;

    /// <summary>
    /// Builds the card in code. Resource lookups throw if a style key is absent from
    /// Application.Current.Resources.
    /// </summary>
    [MemberNotNull(nameof(pcpCard))]
    private void InitializeComponent()
    {
        static object Resource(string key) => Application.Current!.Resources[key];
        static BindingBase Translate(IMarkupExtension<BindingBase> extension) => extension.ProvideValue(null!);

        var phoneNumberFormatter = new PhoneNumberFormatter();

        pcpCard = this;
        Resources.Add("PhoneNumberFormatter", phoneNumberFormatter);

        var cardBorder = new Border { HorizontalOptions = LayoutOptions.FillAndExpand };
        cardBorder.SetValue(VisualElement.StyleProperty, Resource("CardBorder"));

        var cardLayout = new VerticalStackLayout();

        var detailsLayout = new VerticalStackLayout { Padding = new Thickness(16, 16, 16, 12) };

        var detailsTouch = new TouchBehavior();
        detailsTouch.SetValue(TouchBehavior.DefaultBackgroundColorProperty, Resource("Transparent"));
        detailsTouch.DefaultOpacity = 1;
        detailsTouch.SetValue(TouchBehavior.PressedBackgroundColorProperty, Resource("Gray-10"));
        detailsTouch.PressedOpacity = 1;
        detailsLayout.Behaviors.Add(detailsTouch);

        var detailsTap = new TapGestureRecognizer();
        detailsTap.SetBinding(TapGestureRecognizer.CommandProperty, new Binding("DetailsCommand", source: this));
        detailsTap.SetBinding(TapGestureRecognizer.CommandParameterProperty, new Binding("Model", source: this));
        detailsLayout.GestureRecognizers.Add(detailsTap);

        var headerGrid = new Grid
        {
            ColumnDefinitions = new ColumnDefinitionCollection(
                new ColumnDefinition(new GridLength(42)),
                new ColumnDefinition(GridLength.Star),
                new ColumnDefinition(GridLength.Auto)),
            ColumnSpacing = 8,
        };

        // Stethoscope Icon
        var stethoscopeImage = new Image
        {
            HeightRequest = 42,
            Source = "circle_stethoscope_duotone_solid",
            WidthRequest = 42,
        };
        Grid.SetColumn(stethoscopeImage, 0);
        headerGrid.Children.Add(stethoscopeImage);

        // Name and Details
        var nameLayout = new VerticalStackLayout();
        Grid.SetColumn(nameLayout, 1);

        var nameLabel = new Label
        {
            HorizontalOptions = LayoutOptions.Start,
            LineHeight = -1,
        };
        nameLabel.SetValue(VisualElement.StyleProperty, Resource("BodyText-Bold"));
        nameLabel.SetBinding(Label.TextProperty, new Binding("Model.FullName", source: this));
        nameLabel.SetValue(Label.TextColorProperty, Resource("Gray-800"));
        nameLabel.VerticalOptions = LayoutOptions.Center;
        nameLayout.Children.Add(nameLabel);

        var specializationLabel = new Label
        {
            FontSize = 14,
            HorizontalOptions = LayoutOptions.Start,
            LineHeight = -1,
        };
        specializationLabel.SetValue(VisualElement.StyleProperty, Resource("BodyText"));
        specializationLabel.SetBinding(Label.TextProperty, new Binding("Model.Specialization", source: this));
        specializationLabel.SetValue(Label.TextColorProperty, Resource("Gray-700"));
        nameLayout.Children.Add(specializationLabel);

        headerGrid.Children.Add(nameLayout);

        // Distance
        var distanceLabel = new Label
        {
            FontSize = 14,
            HorizontalOptions = LayoutOptions.End,
            LineHeight = -1,
        };
        Grid.SetColumn(distanceLabel, 2);
        distanceLabel.SetValue(VisualElement.StyleProperty, Resource("BodyText"));
        distanceLabel.SetBinding(Label.TextProperty, Translate(new TranslateExtension
        {
            Path = "Model.Distance",
            TranslateFormat = "Common_Mi_Formatted",
            Source = this,
        }));
        distanceLabel.SetValue(Label.TextColorProperty, Resource("Black-60"));
        distanceLabel.VerticalOptions = LayoutOptions.Start;
        headerGrid.Children.Add(distanceLabel);

        detailsLayout.Children.Add(headerGrid);

        // New patients and languages
        var tagsLayout = new FlexLayout
        {
            Margin = new Thickness(0, 12, 0, 0),
            AlignItems = FlexAlignItems.Start,
            Direction = FlexDirection.Row,
            JustifyContent = FlexJustify.Start,
            Wrap = FlexWrap.Wrap,
        };

        var hasTextConverter = (IValueConverter)Resource("IsStringNotNullOrEmptyConverter");

        var hideTagsTrigger = new MultiTrigger(typeof(FlexLayout));
        hideTagsTrigger.Conditions.Add(new BindingCondition
        {
            Binding = new Binding("Model.IsNewPatientAllowed", source: this),
            Value = "False",
        });
        hideTagsTrigger.Conditions.Add(new BindingCondition
        {
            Binding = new Binding("Model.DisplayLanguages", converter: hasTextConverter, source: this),
            Value = "False",
        });
        hideTagsTrigger.Setters.Add(new Setter { Property = VisualElement.IsVisibleProperty, Value = false });
        tagsLayout.Triggers.Add(hideTagsTrigger);

        var newPatientsBorder = new Border
        {
            Margin = new Thickness(0, 0, 4, 4),
            Padding = new Thickness(8, 4),
        };
        newPatientsBorder.SetValue(VisualElement.BackgroundColorProperty, Resource("Gray-50"));
        newPatientsBorder.SetBinding(VisualElement.IsVisibleProperty, new Binding("Model.IsNewPatientAllowed", source: this));
        newPatientsBorder.SetValue(Border.StrokeProperty, Resource("Gray-50"));
        newPatientsBorder.StrokeShape = new RoundRectangle { CornerRadius = new CornerRadius(4, 4, 4, 4) };

        var newPatientsLayout = new HorizontalStackLayout();
        newPatientsLayout.SetBinding(VisualElement.IsVisibleProperty, new Binding("Model.IsNewPatientAllowed", source: this));
        newPatientsLayout.Spacing = 8;

        var statusDot = new Border();
        statusDot.SetValue(VisualElement.BackgroundColorProperty, Resource("Green"));
        statusDot.HeightRequest = 12;
        statusDot.HorizontalOptions = LayoutOptions.End;
        statusDot.IsVisible = false;
        statusDot.StrokeShape = new RoundRectangle { CornerRadius = new CornerRadius(8, 8, 8, 8) };
        statusDot.VerticalOptions = LayoutOptions.Center;
        statusDot.WidthRequest = 12;
        var statusDotShadow = new Shadow();
        statusDotShadow.SetValue(Microsoft.Maui.Controls.Shadow.BrushProperty, Resource("Green"));
        statusDot.Shadow = statusDotShadow;
        newPatientsLayout.Children.Add(statusDot);

        var statusGlow = new Border
        {
            HeightRequest = 16,
            IsVisible = true,
            VerticalOptions = LayoutOptions.Center,
            WidthRequest = 16,
        };
        var glowBrush = new RadialGradientBrush();
        var innerStop = new GradientStop { Offset = 0.1f };
        innerStop.SetValue(GradientStop.ColorProperty, Resource("Green"));
        glowBrush.GradientStops.Add(innerStop);
        var middleStop = new GradientStop { Offset = 0.6f };
        middleStop.SetValue(GradientStop.ColorProperty, Resource("Green"));
        glowBrush.GradientStops.Add(middleStop);
        glowBrush.GradientStops.Add(new GradientStop { Offset = 1f, Color = Colors.Transparent });
        statusGlow.Background = glowBrush;
        newPatientsLayout.Children.Add(statusGlow);

        var newPatientsLabel = new Label { HorizontalOptions = LayoutOptions.Start };
        newPatientsLabel.SetValue(VisualElement.StyleProperty, Resource("BodyTextXSmall"));
        newPatientsLabel.SetBinding(Label.TextProperty, Translate(new TranslateExtension
        {
            Source = "PrimaryCareProvider_AcceptingNewPatients",
        }));
        newPatientsLabel.SetValue(Label.TextColorProperty, Resource("Black-60"));
        newPatientsLabel.VerticalOptions = LayoutOptions.Center;
        newPatientsLayout.Children.Add(newPatientsLabel);

        newPatientsBorder.Content = newPatientsLayout;
        tagsLayout.Children.Add(newPatientsBorder);

        var languagesBorder = new Border { Padding = new Thickness(8, 4) };
        languagesBorder.SetValue(VisualElement.BackgroundColorProperty, Resource("Gray-50"));
        languagesBorder.SetBinding(VisualElement.IsVisibleProperty, new Binding("Model.DisplayLanguages", converter: hasTextConverter, source: this));
        languagesBorder.SetValue(Border.StrokeProperty, Resource("Gray-50"));
        languagesBorder.StrokeShape = new RoundRectangle { CornerRadius = new CornerRadius(4, 4, 4, 4) };

        var languagesLabel = new Label { HorizontalOptions = LayoutOptions.Start };
        languagesLabel.SetValue(VisualElement.StyleProperty, Resource("BodyTextXSmall"));
        languagesLabel.SetBinding(Label.TextProperty, new Binding("Model.DisplayLanguages", source: this));
        languagesLabel.SetValue(Label.TextColorProperty, Resource("Black-60"));
        languagesLabel.VerticalOptions = LayoutOptions.Center;

        languagesBorder.Content = languagesLabel;
        tagsLayout.Children.Add(languagesBorder);

        detailsLayout.Children.Add(tagsLayout);

        // Full Address
        var addressGrid = new Grid
        {
            Margin = new Thickness(0, 12, 0, 0),
            ColumnDefinitions = new ColumnDefinitionCollection(
                new ColumnDefinition(new GridLength(16)),
                new ColumnDefinition(GridLength.Star)),
            ColumnSpacing = 4,
            RowDefinitions = new RowDefinitionCollection(
                new RowDefinition(GridLength.Auto),
                new RowDefinition(GridLength.Auto)),
            RowSpacing = 8,
        };

        var locationImage = new Image { HeightRequest = 16, Source = "location" };
        Grid.SetRow(locationImage, 0);
        Grid.SetColumn(locationImage, 0);
        var locationTint = new IconTintColorBehavior();
        locationTint.SetValue(IconTintColorBehavior.TintColorProperty, Resource("Black-38"));
        locationImage.Behaviors.Add(locationTint);
        addressGrid.Children.Add(locationImage);

        var addressLabel = new Label
        {
            FontSize = 14,
            HorizontalOptions = LayoutOptions.Start,
            LineHeight = -1,
        };
        Grid.SetRow(addressLabel, 0);
        Grid.SetColumn(addressLabel, 1);
        addressLabel.SetValue(VisualElement.StyleProperty, Resource("BodyText"));
        addressLabel.SetBinding(Label.TextProperty, new Binding("Model.FullAddress", source: this));
        addressLabel.SetValue(Label.TextColorProperty, Resource("Gray-700"));
        addressGrid.Children.Add(addressLabel);

        var phoneImage = new Image { HeightRequest = 16, Source = "phone" };
        Grid.SetRow(phoneImage, 1);
        Grid.SetColumn(phoneImage, 0);
        var phoneTint = new IconTintColorBehavior();
        phoneTint.SetValue(IconTintColorBehavior.TintColorProperty, Resource("Black-38"));
        phoneImage.Behaviors.Add(phoneTint);
        addressGrid.Children.Add(phoneImage);

        var phoneLabel = new Label
        {
            FontSize = 14,
            HorizontalOptions = LayoutOptions.Start,
            LineHeight = -1,
        };
        Grid.SetRow(phoneLabel, 1);
        Grid.SetColumn(phoneLabel, 1);
        phoneLabel.SetValue(VisualElement.StyleProperty, Resource("BodyText"));
        phoneLabel.SetBinding(Label.TextProperty, new Binding(
            "Model.PhoneNumber",
            converter: phoneNumberFormatter,
            converterParameter: "(###) ###-####",
            source: this));
        phoneLabel.SetValue(Label.TextColorProperty, Resource("Gray-700"));
        addressGrid.Children.Add(phoneLabel);

        detailsLayout.Children.Add(addressGrid);
        cardLayout.Children.Add(detailsLayout);

        // Call and Select Actions
        var actionsGrid = new Grid
        {
            ColumnDefinitions = new ColumnDefinitionCollection(
                new ColumnDefinition(GridLength.Star),
                new ColumnDefinition(GridLength.Star)),
        };

        var callOfficeGrid = new Grid { Padding = new Thickness(10, 12) };

        var callOfficeTap = new TapGestureRecognizer();
        callOfficeTap.SetBinding(TapGestureRecognizer.CommandProperty, new Binding("CallOfficeCommand", source: this));
        callOfficeTap.SetBinding(TapGestureRecognizer.CommandParameterProperty, new Binding("Model", source: this));
        callOfficeGrid.GestureRecognizers.Add(callOfficeTap);

        var callOfficeTouch = new TouchBehavior
        {
            DefaultBackgroundColor = Colors.Transparent,
            DefaultOpacity = 1,
        };
        callOfficeTouch.SetValue(TouchBehavior.PressedBackgroundColorProperty, Resource("Gray-10"));
        callOfficeTouch.PressedOpacity = 1;
        callOfficeGrid.Behaviors.Add(callOfficeTouch);

        var callOfficeLabel = new Label
        {
            FontSize = 14,
            HorizontalOptions = LayoutOptions.Center,
        };
        callOfficeLabel.SetValue(VisualElement.StyleProperty, Resource("BodyText-Bold"));
        callOfficeLabel.SetBinding(Label.TextProperty, Translate(new TranslateExtension
        {
            Source = "PrimaryCareProvider_CallOffice",
        }));
        callOfficeLabel.SetValue(Label.TextColorProperty, Resource("Primary"));
        callOfficeLabel.VerticalOptions = LayoutOptions.Center;
        callOfficeGrid.Children.Add(callOfficeLabel);

        actionsGrid.Children.Add(callOfficeGrid);

        var selectBorder = new Border { Padding = new Thickness(10, 12) };
        Grid.SetColumn(selectBorder, 1);
        selectBorder.SetValue(VisualElement.BackgroundColorProperty, Resource("Primary-50"));
        selectBorder.StrokeShape = new RoundRectangle { CornerRadius = new CornerRadius(8, 0, 0, 0) };

        var selectTap = new TapGestureRecognizer();
        selectTap.SetBinding(TapGestureRecognizer.CommandProperty, new Binding("SelectCommand", source: this));
        selectTap.SetBinding(TapGestureRecognizer.CommandParameterProperty, new Binding("Model", source: this));
        selectBorder.GestureRecognizers.Add(selectTap);

        var selectTouch = new TouchBehavior();
        selectTouch.SetValue(TouchBehavior.DefaultBackgroundColorProperty, Resource("Primary-50"));
        selectTouch.DefaultOpacity = 1;
        selectTouch.SetValue(TouchBehavior.PressedBackgroundColorProperty, Resource("Primary-Pill"));
        selectTouch.PressedOpacity = 1;
        selectBorder.Behaviors.Add(selectTouch);

        var selectLabel = new Label
        {
            FontSize = 14,
            HorizontalOptions = LayoutOptions.Center,
        };
        selectLabel.SetValue(VisualElement.StyleProperty, Resource("BodyText-Bold"));
        selectLabel.SetBinding(Label.TextProperty, Translate(new TranslateExtension
        {
            Source = "PrimaryCareProvider_Select",
        }));
        selectLabel.SetValue(Label.TextColorProperty, Resource("Primary"));
        selectLabel.VerticalOptions = LayoutOptions.Center;

        selectBorder.Content = selectLabel;
        actionsGrid.Children.Add(selectBorder);

        cardLayout.Children.Add(actionsGrid);
        cardBorder.Content = cardLayout;
        Content = cardBorder;
    }
}
