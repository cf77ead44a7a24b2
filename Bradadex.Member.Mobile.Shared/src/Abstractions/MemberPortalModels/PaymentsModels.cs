/*
 * Declares Json.NET shapes for billing statements, balance and payment history, three
 * payment-related token strings, and benefit balances and transactions. Each response type is a
 * result envelope whose Data holds the payload, alongside Errors, IsSuccessful and a Status that
 * starts at Success, so a payload with no status still reports Success. Money amounts are double?
 * and dates are DateTimeOffset?, and both are null when the JSON omits them.
 * PaymentHistorySummaryDto is shared by the plain history result and the combined balance-history
 * result.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;
using Newtonsoft.Json;

namespace Bradadex.Member.Mobile.Abstractions.MemberPortalModels
{
    /// <summary>
    /// Status is read through StringEnumConverter, so it arrives as text. An unknown name throws
    /// during deserialization instead of falling back to Success; only a missing or null status
    /// keeps the initial value.
    /// </summary>
    public class BradadexResult_getPaymentStatementsResult
    {
        [JsonProperty("data", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public GetPaymentStatementsResult Data { get; set; }

        [JsonProperty("errors", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public ICollection<string> Errors { get; set; }

        [JsonProperty("isSuccessful", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public bool? IsSuccessful { get; set; }

        [JsonProperty("status", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        [JsonConverter(typeof(Newtonsoft.Json.Converters.StringEnumConverter))]
        public BradadexResult_getPaymentStatementsResultStatus? Status { get; set; } = BradadexResult_getPaymentStatementsResultStatus.Success;
    }

    public class GetPaymentStatementsResult
    {
        [JsonProperty("statements", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public ICollection<StatementSummaryDto> Statements { get; set; }
    }

    /// <summary>
    /// Amounts are binary doubles, so a value such as 0.1 is stored only approximately, and a sum
    /// of several amounts can differ from the decimal total in the last digits. A null amount means
    /// the field was absent, not zero.
    /// </summary>
    public class StatementSummaryDto
    {
        [JsonProperty("paymentIdentifier", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string PaymentIdentifier { get; set; }

        [JsonProperty("invoiceNumber", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string InvoiceNumber { get; set; }

        [JsonProperty("paymentType", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string PaymentType { get; set; }

        [JsonProperty("eligibilityStatus", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string EligibilityStatus { get; set; }

        [JsonProperty("currentBalanceDue", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public double? CurrentBalanceDue { get; set; }

        [JsonProperty("statementAmount", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public double? StatementAmount { get; set; }

        /// <summary>
        /// Parsed as a date with offset. Comparisons between DateTimeOffset values use the UTC
        /// instant, so 10:00 +02:00 equals 08:00 +00:00.
        /// </summary>
        [JsonProperty("statementDueDate", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public System.DateTimeOffset? StatementDueDate { get; set; }

        /// <summary>
        /// Three-state flag: null means the payload did not report autopay, which differs from
        /// false.
        /// </summary>
        [JsonProperty("isAutoPayEnabled", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public bool? IsAutoPayEnabled { get; set; }

        [JsonProperty("medicareWithholdEffectiveDate", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public System.DateTimeOffset? MedicareWithholdEffectiveDate { get; set; }
    }

    /// <summary>
    /// Same envelope as the unversioned statements result, differing only in the types of Data and
    /// Status. Code reading Status here must use the V3 status enum.
    /// </summary>
    public class BradadexResult_getPaymentStatementsResultV3
    {
        [JsonProperty("data", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public GetPaymentStatementsResultV3 Data { get; set; }

        [JsonProperty("errors", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public ICollection<string> Errors { get; set; }

        [JsonProperty("isSuccessful", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public bool? IsSuccessful { get; set; }

        [JsonProperty("status", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        [JsonConverter(typeof(Newtonsoft.Json.Converters.StringEnumConverter))]
        public BradadexResult_getPaymentStatementsResultV3Status? Status { get; set; } = BradadexResult_getPaymentStatementsResultV3Status.Success;
    }

    public class GetPaymentStatementsResultV3
    {
        [JsonProperty("statements", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public ICollection<StatementSummaryDtoV3> Statements { get; set; }
    }

    /// <summary>
    /// Adds no members, so a V3 statement has exactly the JSON fields of StatementSummaryDto. As a
    /// subclass, it can be passed wherever the base type is expected.
    /// </summary>
    public class StatementSummaryDtoV3 : StatementSummaryDto
    {
    }

    public class BradadexResult_getPaymentBalanceHistoryResult
    {
        [JsonProperty("data", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public GetPaymentBalanceHistoryResult Data { get; set; }

        [JsonProperty("errors", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public ICollection<string> Errors { get; set; }

        [JsonProperty("isSuccessful", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public bool? IsSuccessful { get; set; }

        [JsonProperty("status", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        [JsonConverter(typeof(Newtonsoft.Json.Converters.StringEnumConverter))]
        public BradadexResult_getPaymentBalanceHistoryResultStatus? Status { get; set; } = BradadexResult_getPaymentBalanceHistoryResultStatus.Success;
    }

    /// <summary>
    /// Holds two independent lists, payments and invoices, each null rather than empty when its key
    /// is absent.
    /// </summary>
    public class GetPaymentBalanceHistoryResult
    {
        [JsonProperty("paymentHistory", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public ICollection<PaymentHistorySummaryDto> PaymentHistory { get; set; }

        [JsonProperty("billingInvoiceHistory", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public ICollection<BillingInvoiceHistoryDto> BillingInvoiceHistory { get; set; }
    }

    /// <summary>
    /// InvoiceAmount and Balance are separate doubles taken from the payload, and nothing here
    /// derives one from the other.
    /// </summary>
    public class BillingInvoiceHistoryDto
    {
        [JsonProperty("invoiceNumber", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string InvoiceNumber { get; set; }

        [JsonProperty("invoiceAmount", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public double? InvoiceAmount { get; set; }

        [JsonProperty("balance", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public double? Balance { get; set; }

        [JsonProperty("dueDate", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public System.DateTimeOffset? DueDate { get; set; }

        [JsonProperty("creationDate", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public System.DateTimeOffset? CreationDate { get; set; }

        /// <summary>
        /// Nullable, so an absent rebillStatus is null, not None, even though None is the enum's
        /// zero value. When present, StringEnumConverter writes the EnumMember text.
        /// </summary>
        [JsonProperty("rebillStatus", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        [JsonConverter(typeof(Newtonsoft.Json.Converters.StringEnumConverter))]
        public BillingHistoryInvoiceRebillStatus? RebillStatus { get; set; }
    }

    /// <summary>
    /// Wire strings match the member names through EnumMember. The numbers 0 to 2 matter only if
    /// the JSON sends an integer instead of text, which the converter accepts by default.
    /// </summary>
    public enum BillingHistoryInvoiceRebillStatus
    {
        [EnumMember(Value = "None")]
        None = 0,

        [EnumMember(Value = "RebilledInvoice")]
        RebilledInvoice = 1,

        [EnumMember(Value = "PriorInvoice")]
        PriorInvoice = 2,
    }

    public class BradadexResult_getPaymentHistoryResult
    {
        [JsonProperty("data", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public GetPaymentHistoryResult Data { get; set; }

        [JsonProperty("errors", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public ICollection<string> Errors { get; set; }

        [JsonProperty("isSuccessful", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public bool? IsSuccessful { get; set; }

        [JsonProperty("status", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        [JsonConverter(typeof(Newtonsoft.Json.Converters.StringEnumConverter))]
        public BradadexResult_getPaymentHistoryResultStatus? Status { get; set; } = BradadexResult_getPaymentHistoryResultStatus.Success;
    }

    /// <summary>
    /// Uses the key paymentHistoryList, while GetPaymentBalanceHistoryResult uses paymentHistory
    /// for the same element type. Reading one payload's JSON into the other's class leaves the list
    /// null.
    /// </summary>
    public class GetPaymentHistoryResult
    {
        [JsonProperty("paymentHistoryList", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public ICollection<PaymentHistorySummaryDto> PaymentHistoryList { get; set; }
    }

    /// <summary>
    /// Type is free text. Amount and Balance are separate nullable doubles, both taken from the
    /// payload as is.
    /// </summary>
    public class PaymentHistorySummaryDto
    {
        [JsonProperty("paymentDate", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public System.DateTimeOffset? PaymentDate { get; set; }

        [JsonProperty("amount", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public double? Amount { get; set; }

        [JsonProperty("balance", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public double? Balance { get; set; }

        [JsonProperty("authNumber", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string AuthNumber { get; set; }

        [JsonProperty("type", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string Type { get; set; }
    }

    public class BradadexResult_multiSSOTokenDto
    {
        [JsonProperty("data", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public MultiSSOTokenDto Data { get; set; }

        [JsonProperty("errors", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public ICollection<string> Errors { get; set; }

        [JsonProperty("isSuccessful", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public bool? IsSuccessful { get; set; }

        [JsonProperty("status", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        [JsonConverter(typeof(Newtonsoft.Json.Converters.StringEnumConverter))]
        public BradadexResult_multiSSOTokenDtoStatus? Status { get; set; } = BradadexResult_multiSSOTokenDtoStatus.Success;
    }

    /// <summary>
    /// Three independent token strings, each omitted when null, so a payload carrying only one
    /// token leaves the other two null.
    /// </summary>
    public class MultiSSOTokenDto
    {
        [JsonProperty("autoPaySSOToken", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string AutoPaySSOToken { get; set; }

        [JsonProperty("manageWalletSSOToken", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string ManageWalletSSOToken { get; set; }

        [JsonProperty("makePaymentSSOToken", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string MakePaymentSSOToken { get; set; }
    }

    public class BradadexResult_paymentConfirmationDto
    {
        [JsonProperty("data", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public PaymentConfirmationDto Data { get; set; }

        [JsonProperty("errors", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public ICollection<string> Errors { get; set; }

        [JsonProperty("isSuccessful", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public bool? IsSuccessful { get; set; }

        [JsonProperty("status", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        [JsonConverter(typeof(Newtonsoft.Json.Converters.StringEnumConverter))]
        public BradadexResult_paymentConfirmationDtoStatus? Status { get; set; } = BradadexResult_paymentConfirmationDtoStatus.Success;
    }

    /// <summary>
    /// Declares no properties, so its envelope's Data deserializes to an empty object that keeps
    /// none of the payload's fields. The envelope's Errors and IsSuccessful still carry the
    /// outcome.
    /// </summary>
    public class PaymentConfirmationDto
    {
    }

    public class BradadexResult_paymentInvoiceDto
    {
        [JsonProperty("data", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public PaymentInvoiceDto Data { get; set; }

        [JsonProperty("errors", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public ICollection<string> Errors { get; set; }

        [JsonProperty("isSuccessful", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public bool? IsSuccessful { get; set; }

        [JsonProperty("status", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        [JsonConverter(typeof(Newtonsoft.Json.Converters.StringEnumConverter))]
        public BradadexResult_paymentInvoiceDtoStatus? Status { get; set; } = BradadexResult_paymentInvoiceDtoStatus.Success;
    }

    /// <summary>
    /// Like PaymentConfirmationDto and PostPaymentRequest below, this declares nothing and
    /// serializes as {}.
    /// </summary>
    public class PaymentInvoiceDto
    {
    }

    public class PostPaymentRequest
    {
    }

    public class BradadexResult_getBalanceResult
    {
        [JsonProperty("data", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public GetBalanceResult Data { get; set; }

        [JsonProperty("errors", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public ICollection<string> Errors { get; set; }

        [JsonProperty("isSuccessful", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public bool? IsSuccessful { get; set; }

        [JsonProperty("status", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        [JsonConverter(typeof(Newtonsoft.Json.Converters.StringEnumConverter))]
        public BradadexResult_getBalanceResultStatus? Status { get; set; } = BradadexResult_getBalanceResultStatus.Success;
    }

    /// <summary>
    /// The benefits list is null rather than empty when its key is missing.
    /// </summary>
    public class GetBalanceResult
    {
        [JsonProperty("benefits", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public ICollection<NationsBenefitsDto> Benefits { get; set; }
    }

    /// <summary>
    /// FromDate and ToDate are sent exactly as set, with no date formatting or range check here. A
    /// FromDate later than ToDate is passed through unchanged, and either one is omitted when null.
    /// </summary>
    public class GetTransactionsRequest
    {
        [JsonProperty("fromDate", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string FromDate { get; set; }

        [JsonProperty("toDate", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string ToDate { get; set; }
    }

    public class BradadexResult_getTransactionResult
    {
        [JsonProperty("data", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public GetTransactionResult Data { get; set; }

        [JsonProperty("errors", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public ICollection<string> Errors { get; set; }

        [JsonProperty("isSuccessful", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public bool? IsSuccessful { get; set; }

        [JsonProperty("status", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        [JsonConverter(typeof(Newtonsoft.Json.Converters.StringEnumConverter))]
        public BradadexResult_getTransactionResultStatus? Status { get; set; } = BradadexResult_getTransactionResultStatus.Success;
    }

    public class GetTransactionResult
    {
        [JsonProperty("transactions", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public ICollection<NationsTransactionDto> Transactions { get; set; }
    }

    /// <summary>
    /// TransactionType and TransactionStatus are plain strings rather than enums, so unexpected
    /// values deserialize without error, unlike the converter-read status enums in the envelopes.
    /// TransactionDate is parsed as a date with offset.
    /// </summary>
    public class NationsTransactionDto
    {
        [JsonProperty("transactionId", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string TransactionId { get; set; }

        [JsonProperty("transactionDate", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public System.DateTimeOffset? TransactionDate { get; set; }

        [JsonProperty("merchantName", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string MerchantName { get; set; }

        [JsonProperty("amount", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public double? Amount { get; set; }

        [JsonProperty("walletCode", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string WalletCode { get; set; }

        [JsonProperty("transactionType", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string TransactionType { get; set; }

        [JsonProperty("transactionStatus", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string TransactionStatus { get; set; }
    }
}
