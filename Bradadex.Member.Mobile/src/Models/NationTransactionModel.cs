namespace Bradadex.Member.Mobile.Models;

/// <summary>
/// A Nations benefits card transaction; WalletCode names its purse (NationBenefitConstants.TransactionWalletName).
/// </summary>
public class NationTransactionModel
{
    public string TransactionId { get; set; }

    public DateTimeOffset? TransactionDate { get; set; }

    public string MerchantName { get; set; }

    public double Amount { get; set; }

    public string WalletCode { get; set; }

    public TransactionStatus Status { get; set; }
}
