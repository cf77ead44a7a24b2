using CommunityToolkit.Mvvm.ComponentModel;
using Bradadex.Member.Mobile.Models.Observables;

namespace Bradadex.Member.Mobile.Models;

/// <summary>
/// One row of the payment and billing history: a payment (PaymentType set) or an invoice
/// (InvoiceNumber set). IsToolTipVisible notifies so the row's tooltip opens and closes.
/// </summary>
public partial class Payment : ObservableObject
{
    public string DisplayDate { get; set; }

    public DateTimeOffset? Date { get; set; }

    public DateTimeOffset? CreationDate { get; set; }

    public decimal Amount { get; set; }

    public decimal Balance { get; set; }

    public LocalizedString PaymentDetailsLine1 { get; set; }

    public LocalizedString PaymentDetailsLine2 { get; set; }

    public string PaymentType { get; set; }

    public string InvoiceNumber { get; set; }

    public bool HasAttachment { get; set; }

    public bool IsInvoiceAvailable { get; set; }

    public BillingHistoryInvoiceRebillStatus BillingHistoryInvoiceRebillStatus { get; set; }

    [ObservableProperty]
    private bool _isToolTipVisible;

    public string PaymentAmountFormatted => Amount.ToString("C");

    public string PaymentBalanceFormatted => Balance.ToString("C");

    /// <summary>
    /// The invoice link text: the invoice line, marked revised or void when it was rebilled.
    /// </summary>
    public LocalizedString PaymentLine => BillingHistoryInvoiceRebillStatus switch
    {
        BillingHistoryInvoiceRebillStatus.RebilledInvoice => new LocalizedString(() => $"{PaymentDetailsLine1?.Value} {new LocalizedString("PaymentCenter_Invoice_Revised").Value}"),
        BillingHistoryInvoiceRebillStatus.PriorInvoice => new LocalizedString(() => $"{PaymentDetailsLine1?.Value} {new LocalizedString("PaymentCenter_Invoice_Void").Value}"),
        _ => PaymentDetailsLine1
    };

    /// <summary>
    /// Payments show their type chip; invoices do not.
    /// </summary>
    public bool IsStatusVisible => !string.IsNullOrWhiteSpace(PaymentType);

    public LocalizedString PaymentTypeText => new LocalizedString(() => PaymentType ?? string.Empty);

    public LocalizedString ToolTipText => ToolTipKey is null ? LocalizedString.Empty : new LocalizedString(ToolTipKey);

    public bool HasToolTipAvailable => ToolTipKey is not null;

    private string ToolTipKey => PaymentType switch
    {
        PaymentConstants.PaymentHistoryTypes.PaymentRefund or PaymentConstants.PaymentHistoryTypes.RefundReversal => "PaymentCenter_ToolTipText_PaymentRefund",
        PaymentConstants.PaymentHistoryTypes.TransferIn => "PaymentCenter_ToolTipText_TransferIn",
        PaymentConstants.PaymentHistoryTypes.TransferOut => "PaymentCenter_ToolTipText_TransferOut",
        PaymentConstants.PaymentHistoryTypes.InsufficientFunds => "PaymentCenter_ToolTipText_InsufficientFunds",
        _ => null
    };
}
