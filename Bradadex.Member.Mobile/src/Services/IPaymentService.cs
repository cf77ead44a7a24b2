/*
 * Declares billing calls: statement balances, payment history by payment identifier, invoices as
 * bytes, and payment tokens.
 */
using Bradadex.Member.Mobile.Models;

namespace Bradadex.Member.Mobile.Services;

public interface IPaymentService
{
    Task<IEnumerable<StatementSummary>> GetStatementBalances();
    Task<IEnumerable<PaymentHistorySummary>> GetPaymentHistory(string paymentIdentifier, int recordCount);
    Task<IEnumerable<PaymentMonth>> GetPaymentAndBillingHistory(string paymentIdentifier);

    Task<byte[]> GetPaymentInvoiceAsync(string invoiceNumber);
    /// <summary>
    /// Returns three SSO tokens in one tuple, for auto pay, wallet management and making a payment,
    /// all from the same payment details.
    /// </summary>
    Task<(string autoPaySSOToken, string manageWalletSSOToken, string makePaySSOToken)> GetSSOUrls(
        string paymentIdentifier,
        string invoiceNumber,
        double paymentAmount,
        string statementDate,
        string paymentOutletType);
    Task<string> GetPaymentToken(string paymentIdentifier, string invoiceNumber, double paymentAmount, string paymentOutletType);
}
