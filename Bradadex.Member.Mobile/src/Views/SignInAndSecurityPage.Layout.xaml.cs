/*
 * Builds the sign-in and security page in code: a header, then one body grid holding two layers in
 * the same cell. The first is a scroll view with the email and password cards, a separator and the
 * phone card; the second is a grid of loading placeholders. IsLoading switches between them,
 * showing the placeholders while true and the content and edit icons while false. The card helpers
 * share one three-column grid layout. Every style and colour goes through LookupResource, so each
 * key must exist in page or application resources when InitializeComponent runs, or construction
 * throws.
 */
using System.Collections.Generic;
using CommunityToolkit.Maui.Behaviors;
using Microsoft.Maui;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Controls.Xaml;
using Microsoft.Maui.Graphics;
using Bradadex.Member.Mobile.Controls;
using Bradadex.Member.Mobile.Converters;
using Bradadex.Member.Mobile.Extensions.Localization;

namespace Bradadex.Member.Mobile.Views
{
  public partial class SignInAndSecurityPage : FadePage
  {

    #region Layout
    /// <summary>
    /// Builds the whole page in code. Converters are added to page resources first so
    /// LookupResource finds them before the bindings below ask for them.
    /// </summary>
    private void InitializeComponent()
    {
      AutomationId = "pg_SignInAndSecurity";
      SetValue(Microsoft.Maui.Controls.PlatformConfiguration.iOSSpecific.Page.UseSafeAreaProperty, false);
      HideSoftInputOnTapped = true;
      Shell.SetNavBarIsVisible(this, false);
      Resources.Add("EmailBreakConverter", new EmailBreakConverter());
      Resources.Add("PhoneNumberFormatter", new PhoneNumberFormatter());

      var baseView = new BaseView();

      // Header
      var header = new HeaderView();
      header.SetValue(HeaderView.LeftImageAutomationIdProperty, "btn_SignInAndSecurity_Back");
      header.SetBinding(HeaderView.LeftImageCommandProperty, new Binding("BackCommand"));
      header.SetBinding(HeaderView.TextProperty, TranslateBinding("Profile_SignInAndSecurity_Title"));
      baseView.Header = header;

      var bodyGrid = new Grid();

      // Content
      var scrollView = new ScrollView();
      scrollView.SetBinding(VisualElement.IsVisibleProperty, new Binding("IsLoading", converter: (IValueConverter)LookupResource("InvertedBoolConverter")));

      var contentGrid = new Grid
      {
        Margin = new Thickness(0, 32),
        RowDefinitions =
        {
          new RowDefinition(GridLength.Star),
          new RowDefinition(GridLength.Auto),
          new RowDefinition(GridLength.Star)
        },
        RowSpacing = 0
      };

      // Sign-in section
      var signInStack = new VerticalStackLayout
      {
        Margin = new Thickness(16, 0, 16, 52),
        Spacing = 12
      };
      Grid.SetRow(signInStack, 0);

      var subTitleLabel = new Label
      {
        HorizontalOptions = LayoutOptions.Start,
        HorizontalTextAlignment = TextAlignment.Start
      };
      subTitleLabel.SetValue(VisualElement.StyleProperty, LookupResource("Header"));
      subTitleLabel.SetBinding(Label.TextProperty, TranslateBinding("Profile_SignInAndSecurity_SubTitle"));
      subTitleLabel.SetValue(Label.TextColorProperty, LookupResource("Black"));
      signInStack.Children.Add(subTitleLabel);

      var manageLabel = new Label
      {
        Margin = new Thickness(0, 0, 0, 2)
      };
      manageLabel.SetValue(VisualElement.StyleProperty, LookupResource("BodyText"));

      var manageText = new FormattedString();
      var manageSpan = new Span
      {
        FontFamily = "SourceSansProRegular",
        FontSize = 16,
        LineHeight = 1.2
      };
      manageSpan.SetBinding(Span.TextProperty, TranslateBinding("Profile_SignInAndSecurity_ManageEmailPassword_Text"));
      manageText.Spans.Add(manageSpan);

      var updateEmailSpan = new Span
      {
        AutomationId = "btn_SignInAndSecurity_UpdateCommunicationEmail",
        FontFamily = "SourceSansProRegular",
        FontSize = 16,
        LineHeight = 1.2
      };
      updateEmailSpan.SetValue(Span.StyleProperty, LookupResource("HyperlinkStyle-Primary"));
      updateEmailSpan.SetBinding(Span.TextProperty, TranslateBinding("Profile_SignInAndSecurity_UpdateCommunicationEmail_Text"));
      updateEmailSpan.SetValue(Span.TextColorProperty, LookupResource("Primary"));
      updateEmailSpan.TextDecorations = TextDecorations.Underline;
      var updateEmailTap = new TapGestureRecognizer();
      updateEmailTap.SetBinding(TapGestureRecognizer.CommandProperty, new Binding("GoToUpdateEmailPageCommand"));
      updateEmailSpan.GestureRecognizers.Add(updateEmailTap);
      manageText.Spans.Add(updateEmailSpan);

      manageLabel.FormattedText = manageText;
      signInStack.Children.Add(manageLabel);

      // Account email card
      var emailBorder = CreateCardBorder("btn_SignInAndSecurity_AccountEmail");
      var emailTap = new TapGestureRecognizer();
      emailTap.SetBinding(TapGestureRecognizer.CommandProperty, new Binding("EditAccountEmailCommand"));
      emailBorder.GestureRecognizers.Add(emailTap);

      var emailGrid = CreateCardGrid(5);
      emailGrid.Children.Add(CreateCardIcon("email"));
      emailGrid.Children.Add(CreateCardTitle("Profile_SignInAndSecurity_AccountEmail"));
      emailGrid.Children.Add(CreateEditIcon());

      var emailValueLabel = new Label
      {
        Margin = new Thickness(5, 0, 0, 0),
        FontSize = 18
      };
      Grid.SetRow(emailValueLabel, 1);
      Grid.SetColumn(emailValueLabel, 1);
      Grid.SetColumnSpan(emailValueLabel, 2);
      emailValueLabel.SetBinding(VisualElement.IsVisibleProperty, new Binding("ProfileAndSettings.SignInAndSecurity.AccountEmail", converter: (IValueConverter)LookupResource("IsStringNotNullOrEmptyConverter")));
      emailValueLabel.SetValue(VisualElement.StyleProperty, LookupResource("BodyText"));
      emailValueLabel.SetBinding(Label.TextProperty, new Binding("ProfileAndSettings.SignInAndSecurity.AccountEmail", converter: (IValueConverter)LookupResource("EmailBreakConverter")));
      emailGrid.Children.Add(emailValueLabel);

      emailBorder.Content = emailGrid;
      signInStack.Children.Add(emailBorder);

      // Account password card
      var passwordBorder = CreateCardBorder("btn_SignInAndSecurity_AccountPassword");
      var passwordTap = new TapGestureRecognizer();
      passwordTap.SetBinding(TapGestureRecognizer.CommandProperty, new Binding("EditAccountPasswordCommand"));
      passwordBorder.GestureRecognizers.Add(passwordTap);

      var passwordGrid = CreateCardGrid(5);
      passwordGrid.Children.Add(CreateCardIcon("email"));
      passwordGrid.Children.Add(CreateCardTitle("Profile_SignInAndSecurity_Password"));
      passwordGrid.Children.Add(CreateEditIcon());

      var passwordValueLabel = new Label
      {
        Margin = new Thickness(5, 0, 0, 0),
        FontSize = 18
      };
      Grid.SetRow(passwordValueLabel, 1);
      Grid.SetColumn(passwordValueLabel, 1);
      Grid.SetColumnSpan(passwordValueLabel, 2);
      passwordValueLabel.SetValue(VisualElement.StyleProperty, LookupResource("BodyText"));
      passwordValueLabel.Text = "***************";
      passwordGrid.Children.Add(passwordValueLabel);

      passwordBorder.Content = passwordGrid;
      signInStack.Children.Add(passwordBorder);

      contentGrid.Children.Add(signInStack);

      // Separator
      var separator = new BoxView
      {
        Margin = new Thickness(0, 16, 0, 32),
        HeightRequest = 1
      };
      Grid.SetRow(separator, 1);
      Grid.SetColumn(separator, 0);
      Grid.SetColumnSpan(separator, 3);
      separator.SetValue(VisualElement.StyleProperty, LookupResource("ItemSeparator"));
      separator.SetValue(BoxView.ColorProperty, LookupResource("Line-Grey"));
      contentGrid.Children.Add(separator);

      // Phone section
      var phoneStack = new VerticalStackLayout
      {
        Margin = new Thickness(16, 0),
        Spacing = 12
      };
      Grid.SetRow(phoneStack, 2);

      var phoneTitleGrid = new Grid
      {
        ColumnDefinitions =
        {
          new ColumnDefinition(GridLength.Star),
          new ColumnDefinition(GridLength.Star)
        }
      };

      var phoneTitleLabel = new Label
      {
        HorizontalOptions = LayoutOptions.Start,
        HorizontalTextAlignment = TextAlignment.Start
      };
      Grid.SetColumn(phoneTitleLabel, 0);
      phoneTitleLabel.SetValue(VisualElement.StyleProperty, LookupResource("Header"));
      phoneTitleLabel.SetBinding(Label.TextProperty, TranslateBinding("Profile_SignInAndSecurityPage_PhoneSectionTitle"));
      phoneTitleGrid.Children.Add(phoneTitleLabel);

      var badgeStack = new HorizontalStackLayout
      {
        HorizontalOptions = LayoutOptions.End,
        Spacing = 7,
        VerticalOptions = LayoutOptions.Start
      };
      Grid.SetColumn(badgeStack, 1);

      var badgeIcon = new Image
      {
        HeightRequest = 24,
        Source = "shield_check",
        WidthRequest = 24
      };
      badgeIcon.Behaviors.Add(CreateTintBehavior("BadgePhoneAuthorization"));
      badgeStack.Children.Add(badgeIcon);

      var badgeLabel = new Label
      {
        HorizontalOptions = LayoutOptions.Start,
        HorizontalTextAlignment = TextAlignment.Start
      };
      badgeLabel.SetValue(VisualElement.StyleProperty, LookupResource("BodyTextLarge"));
      badgeLabel.SetBinding(Label.TextProperty, TranslateBinding("Profile_SignInAndSecurity_BadgeText"));
      badgeLabel.SetValue(Label.TextColorProperty, LookupResource("BadgePhoneAuthorization"));
      badgeStack.Children.Add(badgeLabel);

      phoneTitleGrid.Children.Add(badgeStack);
      phoneStack.Children.Add(phoneTitleGrid);

      var phoneSubTextLabel = new Label
      {
        HorizontalOptions = LayoutOptions.Start,
        HorizontalTextAlignment = TextAlignment.Start
      };
      phoneSubTextLabel.SetValue(VisualElement.StyleProperty, LookupResource("BodyText"));
      phoneSubTextLabel.SetBinding(Label.TextProperty, TranslateBinding("Profile_SignInAndSecurity_PhoneSectionSubText"));
      phoneStack.Children.Add(phoneSubTextLabel);

      var phoneBorder = CreateCardBorder(null);

      var phoneGrid = CreateCardGrid(0);
      phoneGrid.AutomationId = "btn_SignInAndSecurity_MFAPhoneNumber";
      var phoneTap = new TapGestureRecognizer();
      phoneTap.SetBinding(TapGestureRecognizer.CommandProperty, new Binding("MFAPhoneNumberEditCommand"));
      phoneGrid.GestureRecognizers.Add(phoneTap);

      var phoneIcon = CreateCardIcon("phone");
      phoneIcon.Behaviors.Add(CreateTintBehavior("Gray-900"));
      phoneGrid.Children.Add(phoneIcon);
      phoneGrid.Children.Add(CreateCardTitle("Profile_SignInAndSecurity_PhoneNumber"));
      phoneGrid.Children.Add(CreateEditIcon());

      var phoneValueStack = new VerticalStackLayout
      {
        Margin = new Thickness(5, 5, 0, 0)
      };
      Grid.SetRow(phoneValueStack, 1);
      Grid.SetColumn(phoneValueStack, 1);
      Grid.SetColumnSpan(phoneValueStack, 2);

      var verifyTextLabel = new Label
      {
        FontSize = 18
      };
      verifyTextLabel.SetValue(VisualElement.StyleProperty, LookupResource("BodyText"));
      verifyTextLabel.SetBinding(Label.TextProperty, TranslateBinding("Profile_SignInAndSecurity_PhoneSectionVerifyText"));
      phoneValueStack.Children.Add(verifyTextLabel);

      var phoneNumberLabel = new Label
      {
        FontSize = 18
      };
      phoneNumberLabel.SetValue(VisualElement.StyleProperty, LookupResource("BodyText-Bold"));
      phoneNumberLabel.SetBinding(Label.TextProperty, new Binding("ProfileAndSettings.SignInAndSecurity.MfaPhoneNumber", converter: (IValueConverter)LookupResource("PhoneNumberFormatter"), converterParameter: "# ###-###-####"));
      phoneValueStack.Children.Add(phoneNumberLabel);

      phoneGrid.Children.Add(phoneValueStack);
      phoneBorder.Content = phoneGrid;
      phoneStack.Children.Add(phoneBorder);

      contentGrid.Children.Add(phoneStack);

      scrollView.Content = contentGrid;
      bodyGrid.Children.Add(scrollView);

      // Loading placeholders
      var loadingGrid = new Grid
      {
        Padding = new Thickness(20, 25, 20, 0),
        ColumnDefinitions =
        {
          new ColumnDefinition(GridLength.Star)
        }
      };
      loadingGrid.SetBinding(VisualElement.IsVisibleProperty, new Binding("IsLoading"));
      loadingGrid.RowDefinitions = new RowDefinitionCollection(
        new RowDefinition(new GridLength(30)),
        new RowDefinition(new GridLength(80)),
        new RowDefinition(new GridLength(80)),
        new RowDefinition(new GridLength(80)),
        new RowDefinition(new GridLength(100)),
        new RowDefinition(new GridLength(40)),
        new RowDefinition(new GridLength(70)),
        new RowDefinition(new GridLength(100)),
        new RowDefinition(GridLength.Star));
      loadingGrid.RowSpacing = 10;

      loadingGrid.Children.Add(CreateLoadingPlaceholder(0, LayoutOptions.Start, 30, 120));
      loadingGrid.Children.Add(CreateLoadingPlaceholder(1, LayoutOptions.Fill, 80, -1));
      loadingGrid.Children.Add(CreateLoadingPlaceholder(2, LayoutOptions.Fill, 80, -1));
      loadingGrid.Children.Add(CreateLoadingPlaceholder(3, LayoutOptions.Fill, 80, -1));

      var loadingSeparator = new BoxView
      {
        Margin = new Thickness(-20, 70, -20, 30),
        HeightRequest = 1
      };
      Grid.SetRow(loadingSeparator, 4);
      loadingSeparator.SetDynamicResource(VisualElement.BackgroundColorProperty, "Gray-300");
      loadingGrid.Children.Add(loadingSeparator);

      loadingGrid.Children.Add(CreateLoadingPlaceholder(5, LayoutOptions.Fill, 40, -1));
      loadingGrid.Children.Add(CreateLoadingPlaceholder(6, LayoutOptions.Fill, 70, -1));
      loadingGrid.Children.Add(CreateLoadingPlaceholder(7, LayoutOptions.Fill, 100, -1));

      bodyGrid.Children.Add(loadingGrid);

      baseView.Body = bodyGrid;
      Content = baseView;
    }

    #endregion

    #region Layout Helpers
    /// <summary>
    /// A null automation id leaves the border's id unset, so the phone card's tap target and id can
    /// sit on the inner grid instead.
    /// </summary>
    private Border CreateCardBorder(string automationId)
    {
      // A BackgroundColor setter in the CardBorder style would not replace this white, because a
      // locally set value takes precedence over a style value.
      var border = new Border
      {
        Padding = new Thickness(16),
        BackgroundColor = Colors.White
      };
      if (automationId != null)
      {
        border.AutomationId = automationId;
      }
      border.SetValue(VisualElement.StyleProperty, LookupResource("CardBorder"));

      // Each call creates its own Shadow, so no two cards share a shadow instance.
      var shadow = new Shadow
      {
        Opacity = 0.2f,
        Radius = 2f,
        Offset = new Point(0.5, 0.5)
      };
      shadow.SetValue(Shadow.BrushProperty, LookupResource("Black-60"));
      border.Shadow = shadow;

      return border;
    }

    /// <summary>
    /// Three columns: a fixed 30-wide icon column, a star title column and an auto edit-icon
    /// column. Row 1 values span columns 1 and 2.
    /// </summary>
    private static Grid CreateCardGrid(double rowSpacing)
    {
      return new Grid
      {
        ColumnDefinitions =
        {
          new ColumnDefinition(new GridLength(30)),
          new ColumnDefinition(GridLength.Star),
          new ColumnDefinition(GridLength.Auto)
        },
        ColumnSpacing = 0,
        RowDefinitions =
        {
          new RowDefinition(GridLength.Auto),
          new RowDefinition(GridLength.Auto)
        },
        RowSpacing = rowSpacing
      };
    }

    private static Image CreateCardIcon(string source)
    {
      var image = new Image
      {
        BackgroundColor = Colors.Transparent,
        HeightRequest = 24,
        HorizontalOptions = LayoutOptions.Start,
        Source = source,
        WidthRequest = 24
      };
      // Places the icon in the fixed 30-wide column; the 24-wide image is start-aligned, so 6
      // units remain before the title's own 5-unit margin.
      Grid.SetRow(image, 0);
      Grid.SetColumn(image, 0);
      return image;
    }

    private Label CreateCardTitle(string translationKey)
    {
      var label = new Label
      {
        Margin = new Thickness(5, 0, 0, 0)
      };
      Grid.SetRow(label, 0);
      // The title sits in the star column, so a long translated title takes whatever width is left
      // between the icon and the auto-sized edit icon.
      Grid.SetColumn(label, 1);
      label.SetValue(VisualElement.StyleProperty, LookupResource("BodyText-Cramped-Bold"));
      label.SetBinding(Label.TextProperty, TranslateBinding(translationKey));
      label.SetValue(Label.TextColorProperty, LookupResource("Gray-900"));
      return label;
    }

    /// <summary>
    /// Hidden while IsLoading is true, so edits cannot start before data arrives.
    /// </summary>
    private Image CreateEditIcon()
    {
      var image = new Image
      {
        BackgroundColor = Colors.Transparent,
        HeightRequest = 24,
        HorizontalOptions = LayoutOptions.End
      };
      Grid.SetRow(image, 0);
      Grid.SetColumn(image, 2);
      image.SetBinding(VisualElement.IsVisibleProperty, new Binding("IsLoading", converter: (IValueConverter)LookupResource("InvertedBoolConverter")));
      image.Source = "edit";
      // The tint replaces the image's own colours with the Primary resource, so the icon follows
      // that theme key.
      image.Behaviors.Add(CreateTintBehavior("Primary"));
      return image;
    }

    private IconTintColorBehavior CreateTintBehavior(string colorKey)
    {
      var behavior = new IconTintColorBehavior();
      behavior.SetValue(IconTintColorBehavior.TintColorProperty, LookupResource(colorKey));
      return behavior;
    }

    /// <summary>
    /// A width of -1 is passed for full-width rows, and only the first row gets a fixed width of
    /// 120.
    /// </summary>
    private static LoadableView CreateLoadingPlaceholder(int row, LayoutOptions horizontalOptions, double height, double width)
    {
      var loadableView = new LoadableView
      {
        HorizontalOptions = horizontalOptions
      };
      Grid.SetRow(loadableView, row);
      // Example: row 0 gets height 30 and width 120 with Start, and rows 1 to 3 get height 80 and
      // width -1 with Fill. These match the fixed row heights declared on loadingGrid.
      loadableView.SetValue(LoadableView.OverrideHeightProperty, height);
      loadableView.SetValue(LoadableView.OverrideWidthProperty, width);
      // Each placeholder wraps a new empty BoxView as its base control.
      loadableView.SetValue(LoadableView.BaseControlProperty, new BoxView());
      return loadableView;
    }

    /// <summary>
    /// Calls the translate extension with no service provider to get a binding usable from code.
    /// </summary>
    private static BindingBase TranslateBinding(string key)
    {
      var extension = new TranslateExtension { Source = key };
      // The cast selects the BindingBase overload of ProvideValue, so the result can be passed
      // straight to SetBinding.
      return ((IMarkupExtension<BindingBase>)extension).ProvideValue(null);
    }

    /// <summary>
    /// Page resources are searched before application resources, so a page key shadows an
    /// application key of the same name. A missing key throws instead of returning null, so a
    /// renamed style fails at page construction.
    /// </summary>
    private object LookupResource(string key)
    {
      // Example: EmailBreakConverter is added to page resources at the start of
      // InitializeComponent and is found here. InvertedBoolConverter is never added to the page,
      // so it is found only in application resources.
      if (Resources.TryGetValue(key, out var value))
      {
        return value;
      }
      // When no application exists, only page keys can resolve; any other key reaches the
      // exception below.
      if (Application.Current != null && Application.Current.Resources.TryGetValue(key, out value))
      {
        return value;
      }
      throw new KeyNotFoundException($"StaticResource not found for key {key}");
    }

    #endregion
  }
}
