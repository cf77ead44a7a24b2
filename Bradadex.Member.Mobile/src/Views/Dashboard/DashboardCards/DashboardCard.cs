/*
 * Gives every dashboard card the same control template, built in code. The template has a title
 * row, a ContentPresenter for the derived card's own content, and an empty-state block. Every
 * template element binds to the card through TemplatedParent, so setting the card's bindable
 * properties drives the whole layout. IsEmpty switches between the content and the empty block,
 * and the title row and its button hide themselves when they have no text.
 */
using System.Windows.Input;
using CommunityToolkit.Maui.Converters;

namespace Bradadex.Member.Mobile.Views.Dashboard.DashboardCards;

/// <summary>
/// Base of the dashboard cards: a title row (CardTitle and an optional title button) above the
/// card's content. While IsEmpty the content gives way to EmptyText and an EmptyActionText button.
/// A tap on the content runs CardActionButtonTappedCommand.
/// </summary>
public class DashboardCard : ContentView
{
    public static readonly BindableProperty CardTitleProperty =
        BindableProperty.Create(nameof(CardTitle), typeof(string), typeof(DashboardCard));

    /// <summary>
    /// The default is true, but the button also needs non-empty CardTitleButtonText before it
    /// appears.
    /// </summary>
    public static readonly BindableProperty TitleButtonVisibleProperty =
        BindableProperty.Create(nameof(TitleButtonVisible), typeof(bool), typeof(DashboardCard), true);

    public static readonly BindableProperty CardTitleButtonTextProperty =
        BindableProperty.Create(nameof(CardTitleButtonText), typeof(string), typeof(DashboardCard));

    public static readonly BindableProperty CardTitleButtonTappedCommandProperty =
        BindableProperty.Create(nameof(CardTitleButtonTappedCommand), typeof(ICommand), typeof(DashboardCard));

    public static readonly BindableProperty CardTitleButtonAutomationIdProperty =
        BindableProperty.Create(nameof(CardTitleButtonAutomationId), typeof(string), typeof(DashboardCard));

    public static readonly BindableProperty CardActionButtonTappedCommandProperty =
        BindableProperty.Create(nameof(CardActionButtonTappedCommand), typeof(ICommand), typeof(DashboardCard));

    public static readonly BindableProperty CardActionAutomationIdProperty =
        BindableProperty.Create(nameof(CardActionAutomationId), typeof(string), typeof(DashboardCard));

    /// <summary>
    /// The default is false, so a card shows its content until it is marked empty.
    /// </summary>
    public static readonly BindableProperty IsEmptyProperty =
        BindableProperty.Create(nameof(IsEmpty), typeof(bool), typeof(DashboardCard), false);

    public static readonly BindableProperty EmptyTextProperty =
        BindableProperty.Create(nameof(EmptyText), typeof(string), typeof(DashboardCard));

    public static readonly BindableProperty EmptyActionTextProperty =
        BindableProperty.Create(nameof(EmptyActionText), typeof(string), typeof(DashboardCard));

    public static readonly BindableProperty EmptyCommandProperty =
        BindableProperty.Create(nameof(EmptyCommand), typeof(ICommand), typeof(DashboardCard));

    public static readonly BindableProperty EmptyActionAutomationIdProperty =
        BindableProperty.Create(nameof(EmptyActionAutomationId), typeof(string), typeof(DashboardCard));

    public DashboardCard()
    {
        // The template is created from BuildTemplate. Content set on a derived card appears inside
        // the template's ContentPresenter.
        ControlTemplate = new ControlTemplate(BuildTemplate);
    }

    public string CardTitle { get => (string)GetValue(CardTitleProperty); set => SetValue(CardTitleProperty, value); }

    public bool TitleButtonVisible { get => (bool)GetValue(TitleButtonVisibleProperty); set => SetValue(TitleButtonVisibleProperty, value); }

    public string CardTitleButtonText { get => (string)GetValue(CardTitleButtonTextProperty); set => SetValue(CardTitleButtonTextProperty, value); }

    public ICommand CardTitleButtonTappedCommand { get => (ICommand)GetValue(CardTitleButtonTappedCommandProperty); set => SetValue(CardTitleButtonTappedCommandProperty, value); }

    public string CardTitleButtonAutomationId { get => (string)GetValue(CardTitleButtonAutomationIdProperty); set => SetValue(CardTitleButtonAutomationIdProperty, value); }

    public ICommand CardActionButtonTappedCommand { get => (ICommand)GetValue(CardActionButtonTappedCommandProperty); set => SetValue(CardActionButtonTappedCommandProperty, value); }

    public string CardActionAutomationId { get => (string)GetValue(CardActionAutomationIdProperty); set => SetValue(CardActionAutomationIdProperty, value); }

    public bool IsEmpty { get => (bool)GetValue(IsEmptyProperty); set => SetValue(IsEmptyProperty, value); }

    public string EmptyText { get => (string)GetValue(EmptyTextProperty); set => SetValue(EmptyTextProperty, value); }

    public string EmptyActionText { get => (string)GetValue(EmptyActionTextProperty); set => SetValue(EmptyActionTextProperty, value); }

    public ICommand EmptyCommand { get => (ICommand)GetValue(EmptyCommandProperty); set => SetValue(EmptyCommandProperty, value); }

    public string EmptyActionAutomationId { get => (string)GetValue(EmptyActionAutomationIdProperty); set => SetValue(EmptyActionAutomationIdProperty, value); }

    static View BuildTemplate()
    {
        // All template bindings use the templated parent, meaning the DashboardCard itself, not
        // the BindingContext.
        var card = RelativeBindingSource.TemplatedParent;

        var title = new Label { VerticalOptions = LayoutOptions.Center };
        // The title style is a dynamic resource, so it follows changes to the app's resources.
        title.SetDynamicResource(StyleProperty, "DashboardCardTitleLabel");
        title.SetBinding(Label.TextProperty, new Binding(nameof(CardTitle), source: card));

        var titleButton = new Button { HorizontalOptions = LayoutOptions.End };
        titleButton.SetBinding(Button.TextProperty, new Binding(nameof(CardTitleButtonText), source: card));
        titleButton.SetBinding(Button.CommandProperty, new Binding(nameof(CardTitleButtonTappedCommand), source: card));
        titleButton.SetBinding(AutomationIdProperty, new Binding(nameof(CardTitleButtonAutomationId), source: card));
        // Both conditions must hold. For example, TitleButtonVisible true with an empty
        // CardTitleButtonText keeps the button hidden, and so does false with text present.
        titleButton.SetBinding(IsVisibleProperty, new MultiBinding
        {
            Bindings = { new Binding(nameof(TitleButtonVisible), source: card), new Binding(nameof(CardTitleButtonText), source: card, converter: new IsStringNotNullOrEmptyConverter()) },
            Converter = new VariableMultiValueConverter { ConditionType = MultiBindingCondition.All },
        });

        var titleRow = new Grid { ColumnDefinitions = [new ColumnDefinition(GridLength.Star), new ColumnDefinition(GridLength.Auto)] };
        // A null or empty CardTitle hides the whole row, and with it the title button whatever its
        // own visibility.
        titleRow.SetBinding(IsVisibleProperty, new Binding(nameof(CardTitle), source: card, converter: new IsStringNotNullOrEmptyConverter()));
        titleRow.Add(title, 0);
        titleRow.Add(titleButton, 1);

        var content = new ContentPresenter();
        // The content is shown exactly when the empty block is hidden, because both are bound to
        // IsEmpty, one of them inverted.
        content.SetBinding(IsVisibleProperty, new Binding(nameof(IsEmpty), source: card, converter: new InvertedBoolConverter()));
        content.SetBinding(AutomationIdProperty, new Binding(nameof(CardActionAutomationId), source: card));
        var contentTap = new TapGestureRecognizer();
        // A tap anywhere on the content runs the bound command; when none is bound, taps do
        // nothing.
        contentTap.SetBinding(TapGestureRecognizer.CommandProperty, new Binding(nameof(CardActionButtonTappedCommand), source: card));
        content.GestureRecognizers.Add(contentTap);

        var emptyText = new Label();
        emptyText.SetBinding(Label.TextProperty, new Binding(nameof(EmptyText), source: card));
        var emptyAction = new Button();
        emptyAction.SetBinding(Button.TextProperty, new Binding(nameof(EmptyActionText), source: card));
        emptyAction.SetBinding(Button.CommandProperty, new Binding(nameof(EmptyCommand), source: card));
        emptyAction.SetBinding(AutomationIdProperty, new Binding(nameof(EmptyActionAutomationId), source: card));
        // The empty action button appears only when it has text.
        emptyAction.SetBinding(IsVisibleProperty, new Binding(nameof(EmptyActionText), source: card, converter: new IsStringNotNullOrEmptyConverter()));
        var empty = new VerticalStackLayout { Spacing = 12, Children = { emptyText, emptyAction } };
        empty.SetBinding(IsVisibleProperty, new Binding(nameof(IsEmpty), source: card));

        // The three sections are stacked in order, with hidden ones taking no space in the stack.
        return new VerticalStackLayout { Spacing = 12, Children = { titleRow, content, empty } };
    }
}
