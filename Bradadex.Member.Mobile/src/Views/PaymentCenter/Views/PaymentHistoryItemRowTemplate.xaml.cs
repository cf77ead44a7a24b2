using System.Diagnostics.CodeAnalysis;
using System.Windows.Input;
using CommunityToolkit.Maui.Views;
using Bradadex.Member.Mobile.Controls;
using Bradadex.Member.Mobile.Converters;

namespace Bradadex.Member.Mobile.Views.PaymentCenter.Views;

// ReSharper disable once PartialTypeWithSinglePart
public partial class PaymentHistoryItemRowTemplate : ContentView
{
    /// <summary>
    ///     Defines the <see cref="AmountWidth"/> property.
    /// </summary>
    public static readonly BindableProperty AmountWidthProperty = BindableProperty.Create(
        propertyName: "AmountWidth",
        returnType: typeof(double),
        declaringType: typeof(PaymentHistoryItemRowTemplate),
        defaultValue: default(double),
        defaultBindingMode: BindingMode.OneWay);

    /// <summary>
    ///     Defines the <see cref="BalanceWidth"/> property.
    /// </summary>
    public static readonly BindableProperty BalanceWidthProperty = BindableProperty.Create(
        propertyName: "BalanceWidth",
        returnType: typeof(double),
        declaringType: typeof(PaymentHistoryItemRowTemplate),
        defaultValue: default(double),
        defaultBindingMode: BindingMode.OneWay);

    /// <summary>
    /// Defines the <see cref="OpenInvoiceCommand"/> property.
    /// </summary>
    public static readonly BindableProperty OpenInvoiceCommandProperty = BindableProperty.Create(
        propertyName: nameof(OpenInvoiceCommand),
        returnType: typeof(ICommand),
        declaringType: typeof(PaymentHistoryItemRowTemplate),
        defaultValue: default(ICommand),
        defaultBindingMode: BindingMode.OneWay);

    /// <summary>
    /// Defines the <see cref="ToolTipExpandedCommand"/> property.
    /// </summary>
    public static readonly BindableProperty ToolTipExpandedCommandProperty = BindableProperty.Create(
        propertyName: nameof(ToolTipExpandedCommand),
        returnType: typeof(ICommand),
        declaringType: typeof(PaymentHistoryItemRowTemplate),
        defaultValue: default(ICommand),
        defaultBindingMode: BindingMode.OneWay);

    /// <summary>
    /// Defines the <see cref="ToolTipCollapsedCommand"/> property.
    /// </summary>
    public static readonly BindableProperty ToolTipCollapsedCommandProperty = BindableProperty.Create(
        propertyName: nameof(ToolTipCollapsedCommand),
        returnType: typeof(ICommand),
        declaringType: typeof(PaymentHistoryItemRowTemplate),
        defaultValue: default(ICommand),
        defaultBindingMode: BindingMode.OneWay);

    /// <summary>
    /// Defines the <see cref="ChipTappedCommand"/> property.
    /// </summary>
    public static readonly BindableProperty ChipTappedCommandProperty = BindableProperty.Create(
        propertyName: "ChipTappedCommand",
        returnType: typeof(ICommand),
        declaringType: typeof(PaymentHistoryItemRowTemplate),
        defaultValue: default(ICommand),
        defaultBindingMode: BindingMode.OneWay);

    /// <summary>
    /// Defines the <see cref="ToolTipAutomationId"/> property.
    /// </summary>
    public static readonly BindableProperty ToolTipAutomationIdProperty = BindableProperty.Create(
        propertyName: nameof(ToolTipAutomationId),
        returnType: typeof(string),
        declaringType: typeof(PaymentHistoryItemRowTemplate),
        defaultValue: default(string),
        defaultBindingMode: BindingMode.OneWay);

    /// <summary>
    /// Defines the <see cref="OpenInvoiceByLabelTapAutomationId"/> property.
    /// </summary>
    public static readonly BindableProperty OpenInvoiceByLabelTapAutomationIdProperty = BindableProperty.Create(
        propertyName: nameof(OpenInvoiceByLabelTapAutomationId),
        returnType: typeof(string),
        declaringType: typeof(PaymentHistoryItemRowTemplate),
        defaultValue: default(string),
        defaultBindingMode: BindingMode.OneWay);

    /// <summary>
    /// Defines the <see cref="OpenInvoiceByIconClickAutomationId"/> property.
    /// </summary>
    public static readonly BindableProperty OpenInvoiceByIconClickAutomationIdProperty = BindableProperty.Create(
        propertyName: nameof(OpenInvoiceByIconClickAutomationId),
        returnType: typeof(string),
        declaringType: typeof(PaymentHistoryItemRowTemplate),
        defaultValue: default(string),
        defaultBindingMode: BindingMode.OneWay);

    /// <summary>
    /// Defines the <see cref="ChipAutomationId"/> property.
    /// </summary>
    public static readonly BindableProperty ChipAutomationIdProperty = BindableProperty.Create(
        propertyName: nameof(ChipAutomationId),
        returnType: typeof(string),
        declaringType: typeof(PaymentHistoryItemRowTemplate),
        defaultValue: default(string),
        defaultBindingMode: BindingMode.OneWay);

    /// <summary>
    /// Gets or sets the amount width property of this <see cref="PaymentHistoryItemRowTemplate"/>.
    /// </summary>
    [SuppressMessage("Usage", "CA1044:Properties should not be write only", Justification = "Member list requires a public write only property")]
    public double AmountWidth
    {
        // Each row has its own grid, so its Auto columns size per row. This width is what lines
        // amounts up down the list, so every row should get the same value. The "AmountWidth"
        // string registered above must match this name, because the XAML binds with
        // Path=AmountWidth.
        get => (double)GetValue(AmountWidthProperty);
        set => SetValue(AmountWidthProperty, value);
    }

    /// <summary>
    /// Gets or sets the balance width property of this <see cref="PaymentHistoryItemRowTemplate"/>.
    /// </summary>
    [SuppressMessage("Usage", "CA1044:Properties should not be write only", Justification = "Member List requires a public write only property")]
    public double BalanceWidth
    {
        // Sets WidthRequest on the balance label in the last column, the way AmountWidth does for
        // amounts. The registration uses the literal "BalanceWidth", so a rename must change that
        // string and the XAML binding path too.
        get => (double)GetValue(BalanceWidthProperty);
        set => SetValue(BalanceWidthProperty, value);
    }

    /// <summary>
    /// Gets or sets the open invoice command property of this <see cref="PaymentHistoryItemRowTemplate"/>.
    /// </summary>
    [SuppressMessage("Usage", "CA1044:Properties should not be write only", Justification = "Member List requires a public write only property")]
    public ICommand OpenInvoiceCommand
    {
        // The underlined invoice label and the invoice icon both run this command, with the row's
        // Payment as the parameter. Both show only when the payment has an attachment and
        // IsInvoiceAvailable is true. Otherwise the row shows the translated unavailable text
        // instead.
        get => (ICommand)GetValue(OpenInvoiceCommandProperty);
        set => SetValue(OpenInvoiceCommandProperty, value);
    }

    /// <summary>
    /// Gets or sets the tool tip expanded command property of this <see cref="PaymentHistoryItemRowTemplate"/>.
    /// </summary>
    [SuppressMessage("Usage", "CA1044:Properties should not be write only", Justification = "Member List requires a public write only property")]
    public ICommand ToolTipExpandedCommand
    {
        // Passed to the tooltip as its ExpandedCommand, with the row's Payment as
        // CommandParameter. The tooltip's IsSelected is bound to the payment's IsToolTipVisible.
        get => (ICommand)GetValue(ToolTipExpandedCommandProperty);
        set => SetValue(ToolTipExpandedCommandProperty, value);
    }

    /// <summary>
    /// Gets or sets the tool tip collapsed command property of this <see cref="PaymentHistoryItemRowTemplate"/>.
    /// </summary>
    [SuppressMessage("Usage", "CA1044:Properties should not be write only", Justification = "Member List requires a public write only property")]
    public ICommand ToolTipCollapsedCommand
    {
        // Counterpart of ToolTipExpandedCommand on the same tooltip, with the same Payment
        // parameter.
        get => (ICommand)GetValue(ToolTipCollapsedCommandProperty);
        set => SetValue(ToolTipCollapsedCommandProperty, value);
    }

    /// <summary>
    /// Gets or sets the chip tapped command property of this <see cref="PaymentHistoryItemRowTemplate"/>.
    /// </summary>
    [SuppressMessage("Usage", "CA1044:Properties should not be write only", Justification = "Member List requires a public write only property")]
    public ICommand ChipTappedCommand
    {
        // Runs when the payment-type chip is tapped, with the row's Payment as the parameter. The
        // chip shows only while IsStatusVisible is true. It is registered under the literal
        // "ChipTappedCommand", so renaming this property also means editing that string.
        get => (ICommand)GetValue(ChipTappedCommandProperty);
        set => SetValue(ChipTappedCommandProperty, value);
    }

    /// <summary>
    /// Gets or sets the tool tip AutomationId property of this <see cref="PaymentHistoryItemRowTemplate"/>.
    /// </summary>
    [SuppressMessage("Usage", "CA1044:Properties should not be write only", Justification = "Member List requires a public write only property")]
    public string ToolTipAutomationId
    {
        // This id and the three below default to null. They are copied onto the tooltip, the
        // invoice label, the invoice icon and the chip, in that order.
        get => (string)GetValue(ToolTipAutomationIdProperty);
        set => SetValue(ToolTipAutomationIdProperty, value);
    }

    /// <summary>
    /// Gets or sets the open invoice by label tap AutomationId property of this <see cref="PaymentHistoryItemRowTemplate"/>.
    /// </summary>
    [SuppressMessage("Usage", "CA1044:Properties should not be write only", Justification = "Member List requires a public write only property")]
    public string OpenInvoiceByLabelTapAutomationId
    {
        get => (string)GetValue(OpenInvoiceByLabelTapAutomationIdProperty);
        set => SetValue(OpenInvoiceByLabelTapAutomationIdProperty, value);
    }

    /// <summary>
    /// Gets or sets the open invoice by icon click AutomationId property of this <see cref="PaymentHistoryItemRowTemplate"/>.
    /// </summary>
    [SuppressMessage("Usage", "CA1044:Properties should not be write only", Justification = "Member List requires a public write only property")]
    public string OpenInvoiceByIconClickAutomationId
    {
        get => (string)GetValue(OpenInvoiceByIconClickAutomationIdProperty);
        set => SetValue(OpenInvoiceByIconClickAutomationIdProperty, value);
    }

    /// <summary>
    /// Gets or sets the chip AutomationId property of this <see cref="PaymentHistoryItemRowTemplate"/>.
    /// </summary>
    [SuppressMessage("Usage", "CA1044:Properties should not be write only", Justification = "Member List requires a public write only property")]
    public string ChipAutomationId
    {
        get => (string)GetValue(ChipAutomationIdProperty);
        set => SetValue(ChipAutomationIdProperty, value);
    }

    /// <summary>
    /// Initializes a new instance of the <see cref="PaymentHistoryItemRowTemplate"/> class.
    /// </summary>
    public PaymentHistoryItemRowTemplate()
    {
        // Builds the XAML tree. Its bindings use x:Reference to "template", which is this
        // instance, so the properties above reach the child controls. The BindingContext is
        // expected to be a Payment, as x:DataType declares.
        InitializeComponent();
    }
}
