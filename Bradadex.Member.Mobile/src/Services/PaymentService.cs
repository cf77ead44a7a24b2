/*
 * Fetches the logged-in member's statements, payment and billing history, invoice documents and
 * payment tokens from the member portal client, and shapes them into app models. Each public
 * method passes its client call to CallAsync as a lambda, with the method's name. The lambda
 * returns a success Response holding the shaped data, or an Error response when the reply is
 * missing or incomplete. Statement, history and token methods first require a member id and guid
 * from the authentication service, although neither value is sent to the client. Billing history
 * also reads an invoice go-live date from configuration to mark which entries have invoices
 * available.
 */
using System;
using System.Collections.Generic;
using System.Net.Http;
using System.Threading.Tasks;
using AutoMapper;
using Microsoft.Extensions.Logging;
using Bradadex.Common;
using Bradadex.Member.Mobile.Services.Data;
using Bradadex.Member.Mobile.Services.Data.Abstractions;
using Bradadex.Services.MemberPortalApi;
using Bradadex.Member.Mobile.Services.Authentication;
using Bradadex.Member.Mobile.Abstractions.MemberPortalModels;
using System.Linq;
using System.Globalization;
using Bradadex.Member.Mobile.Models;
using Bradadex.Member.Mobile.Models.Observables;
using Utilities = Bradadex.Common.Utilities;

namespace Bradadex.Member.Mobile.Services
{
    /// <summary>
    /// Payment Service
    /// </summary>
    public class PaymentService : BaseService, IPaymentService
    {
        private readonly ILogger<PaymentService> _logger;
        private readonly IMemberPortalClient _memberPortalClient;
        private readonly IBradenoAuthenticationService _authenticationService;
        private readonly ILocalizationManager _localizationManager;
        private readonly IMapper _mapper;
        private readonly IConfigService _configService;
        /// <summary>
        /// Both history settings are fixed in the constructor. The record type goes to both history
        /// calls, while the record count is used only by GetPaymentAndBillingHistory.
        /// </summary>
        private readonly string _paymentHistoryRecordType;
        private readonly int _paymentHistoryRecordCount;


        /// <summary>
        /// Constructor for payment service
        /// </summary>
        /// <param name="logger"></param>
        /// <param name="client"></param>
        /// <param name="analyticsService"></param>
        /// <param name="authService"></param>
        /// <param name="localizationManager"></param>
        /// <param name="mapper"></param>
        /// <param name="configService"></param>
        public PaymentService(IAnalyticsService analyticsService, ILogger<PaymentService> logger,
            IMemberPortalClient client, IBradenoAuthenticationService authService, ILocalizationManager localizationManager,
            IMapper mapper, IConfigService configService) : base(analyticsService, logger)
        {
            _logger = logger;
            _memberPortalClient = client;
            _authenticationService = authService;
            _localizationManager = localizationManager;
            _mapper = mapper;
            _configService = configService;
            _paymentHistoryRecordType = "month";
            _paymentHistoryRecordCount = 18;
        }

        /// <summary>
        /// Returns null when there is no usable member id or guid, and also when the client reply
        /// has no statements. Otherwise it returns the statements ordered by due date, newest
        /// first, each mapped through AutoMapper.
        /// </summary>
        public async Task<IEnumerable<StatementSummary>?> GetStatementBalances()
        {
            var (memberId, guid) = GetMemberIdAndGuid();

            if (string.IsNullOrWhiteSpace(guid) || string.IsNullOrWhiteSpace(memberId))
            {
                _logger.LogInformation("Unable to get subscriber guid from authentication token");
                return null;
            }

            var response = await CallAsync<IEnumerable<StatementSummary>>(async () =>
            {
                var summaryResults = await _memberPortalClient.GetPaymentStatementsV3Async();

                if (summaryResults == null || summaryResults.Data == null || !Bradadex.Common.Utilities.IsAny(summaryResults.Data.Statements))
                {
                    return Response<IEnumerable<StatementSummary>>.Error(Result.Failed, null);
                }

                // The Select is deferred, so AutoMapper runs each time the returned sequence is
                // enumerated, not here.
                return new Response<IEnumerable<StatementSummary>>(
                            summaryResults?.Data?.Statements?.ToList().OrderByDescending(b => b.StatementDueDate).Select(x => _mapper.Map<StatementSummary>(x)),
                            Result.Success,
                            null);
            }, nameof(GetStatementBalances));

            if (response.Value == null)
            {
                _logger.LogInformation("Unable to retrieve statement balances");
                return null;
            }

            return response.Value;
        }

        /// <summary>
        /// Unlike the other history method, this one does no member check and passes the identifier
        /// through as given. It merges invoice and payment entries into one list, then groups that
        /// list by month.
        /// </summary>
        public async Task<IEnumerable<PaymentMonth>> GetPaymentAndBillingHistory(string paymentIdentifier)
        {
            var response = await CallAsync<IEnumerable<PaymentMonth>>(async () =>
            {
                var summaryResults = await _memberPortalClient.GetPaymentBalanceHistoryAsync(paymentIdentifier, _paymentHistoryRecordCount, _paymentHistoryRecordType);

                // The call fails only when both lists are empty or missing. One non-empty list is
                // enough to build a result.
                if (summaryResults?.Data == null || (!Bradadex.Common.Utilities.IsAny(summaryResults.Data.PaymentHistory) && !Bradadex.Common.Utilities.IsAny(summaryResults.Data.BillingInvoiceHistory)))
                {
                    return Response<IEnumerable<PaymentMonth>>.Error(Result.Failed, null);
                }

                var billingHistory = summaryResults.Data.BillingInvoiceHistory;
                var paymentHistory = summaryResults.Data.PaymentHistory;
                var payments = new List<Payment>();
                var payment = new LocalizedString("PaymentCenter_Payment");
                var auth = new LocalizedString("PaymentCenter_Auth");

                // Read once per call, before any entries are built, so every entry in the result
                // is compared against the same date.
                var invoiceGoLiveDate = GetInvoiceGoLiveDate();

                if (Utilities.IsAny(billingHistory))
                {
                    // Invoice entries use the due date for Date. They keep the server's creation
                    // date for the invoice-availability check. The number line parses
                    // InvoiceNumber inside a lazy lambda, so the parse runs when the text is read.
                    // For example, "00123" is shown as "#123".
                    payments.AddRange(billingHistory.Select(x => new Payment()
                    {
                        DisplayDate = $"{x.DueDate?.ToString("MMMM")} {x.DueDate?.ToString("dd, yyyy")}",
                        Date = x.DueDate,
                        CreationDate = x.CreationDate,
                        PaymentDetailsLine2 = new LocalizedString(() => $"#{int.Parse(x.InvoiceNumber ?? "")}"),
                        Amount = Convert.ToDecimal(x.InvoiceAmount ?? 0),
                        Balance =
    Convert.ToDecimal(x.Balance ?? 0),
                        PaymentDetailsLine1 = new LocalizedString("PaymentCenter_Invoice",
                            (x.DueDate?.ToString("MMMM") ?? "")),
                        BillingHistoryInvoiceRebillStatus = (Models.BillingHistoryInvoiceRebillStatus)x.RebillStatus!.Value,
                        InvoiceNumber = x.InvoiceNumber,
                        HasAttachment = true

                    }).ToList());
                }

                // Payment entries share one localized "Payment" label. Their CreationDate is the
                // payment date, so availability for a payment depends on when it was paid. The
                // second line reads the localized auth text at display time and appends the auth
                // number, as in "<auth text> - 4821".
                if (Utilities.IsAny(paymentHistory))
                {
                    payments.AddRange(paymentHistory.Select(x => new Payment()
                    {
                        DisplayDate = $"{x.PaymentDate?.ToString("MMMM")} {x.PaymentDate?.ToString("dd, yyyy")}",
                        Date = x.PaymentDate,
                        CreationDate = x.PaymentDate,
                        PaymentDetailsLine1 = payment,
                        Amount = Convert.ToDecimal(x.Amount),
                        Balance =
Convert.ToDecimal(x.Balance),
                        PaymentDetailsLine2 = new LocalizedString(() => $"{auth.Value} - {x.AuthNumber}"),
                        PaymentType = x.Type,
                    }).ToList());
                }


                // Entries are grouped by the year and month of Date, and the groups are ordered
                // newest first. Entries with a null Date land in one group whose key is null. That
                // group sorts after every dated month, and it gets an empty month name.
                return new Response<IEnumerable<PaymentMonth>>(
                    payments
                        .GroupBy(x => new { Year = x.Date?.Year, Month = x.Date?.Month }).OrderByDescending(x => x.Key.Year)
                        .ThenByDescending(x => x.Key.Month).Select(y => new PaymentMonth()
                        {
                            MonthName = y.Key.Month.HasValue ? CultureInfo.CurrentCulture.DateTimeFormat.GetMonthName(y.Key.Month.Value) : "",
                            Payments = y.OrderByDescending(x => x.Date).ThenBy(x => x.BillingHistoryInvoiceRebillStatus)
            .ThenByDescending(x => x.InvoiceNumber).Select(p =>
                            {
                                // This flag is set as a side effect during enumeration. It is true
                                // when the entry was created on or after the go-live date, for
                                // example 2024-11-01 against 2024-10-25. A null CreationDate makes
                                // the lifted comparison false.
                                p.IsInvoiceAvailable = p.CreationDate >= invoiceGoLiveDate;
                                return p;
                            }).ToList()
                        }),
                    Result.Success,
                    null);
            }, nameof(GetPaymentAndBillingHistory));

            // A failed or empty call yields null here instead of an empty sequence.
            if (response.Value == null)
            {
                _logger.LogInformation("Unable to retrieve statement balances");
                return null;
            }

            return response.Value;
        }

        /// <summary>
        /// Besides the member id and guid, this method also requires a non-blank payment
        /// identifier. The record count comes from the caller, while the record type is the fixed
        /// setting.
        /// </summary>
        public async Task<IEnumerable<PaymentHistorySummary>> GetPaymentHistory(string? paymentIdentifier, int recordCount)
        {
            var (memberId, guid) = GetMemberIdAndGuid();

            if (string.IsNullOrWhiteSpace(guid) || string.IsNullOrWhiteSpace(memberId) || string.IsNullOrWhiteSpace(paymentIdentifier))
            {
                _logger.LogInformation("Unable to get subscriber guid from authentication token");
                return null;
            }

            var response = await CallAsync<IEnumerable<PaymentHistorySummary>>(async () =>
            {
                var summaryResults = await _memberPortalClient.GetPaymentHistoryAsync(paymentIdentifier, recordCount, _paymentHistoryRecordType);

                // A reply whose status is not Success is rejected, even when it carries data. A
                // null history list passes the Count check, because "?.Count == 0" is false. It
                // then produces a null value, which the check after the call turns into a null
                // result.
                if (summaryResults == null || summaryResults.Status != BradadexResult_getPaymentHistoryResultStatus.Success ||
                    summaryResults.Data == null || summaryResults.Data.PaymentHistoryList?.Count == 0)
                {
                    return Response<IEnumerable<PaymentHistorySummary>>.Error(Result.Failed, null);
                }

                return new Response<IEnumerable<PaymentHistorySummary>>(
                    summaryResults.Data.PaymentHistoryList?.Select(x => _mapper.Map<PaymentHistorySummary>(x)),
                    Result.Success,
                    null);
            }, nameof(GetPaymentHistory));

            if (response.Value == null)
            {
                _logger.LogInformation("Unable to retrieve statement balances");
                return null;
            }

            return response.Value;
        }


        /// <summary>
        /// Gets invoice
        /// </summary>
        /// <param name="invoiceNumber"></param>
        /// <returns></returns>
        public async Task<byte[]?> GetPaymentInvoiceAsync(string invoiceNumber)
        {
            // A blank invoice number returns null without contacting the client.
            if (string.IsNullOrWhiteSpace(invoiceNumber))
            {
                return null;
            }

            _logger.LogDebug("DocumentService.GetPaymentInvoiceAsync started");

            var response = await CallAsync<byte[]>(async () =>
            {
                var document = await _memberPortalClient.GetPaymentInvoiceAsync(invoiceNumber);

                // The document bytes are returned only when they are present and the status is
                // Success.
                if (document?.Data?.Document == null || document.Status != BradadexResult_downloadDocumentResultStatus.Success)
                {
                    return Response<byte[]>.Error(Result.Failed, null);
                }

                return new Response<byte[]>
                (
                    document.Data.Document,
                    Result.Success,
                    null
                );
            }, nameof(GetPaymentInvoiceAsync));

            // Unlike the history methods, there is no separate failure check here. The caller gets
            // whatever value the Response holds.
            return response.Value;
        }

        /// <summary>
        /// Returns three token strings for auto-pay, wallet management and making a payment, in
        /// that order. The request carries the current UI language as a two-letter code.
        /// </summary>
        public async Task<(string? autoPaySSOToken, string? manageWalletSSOToken, string? makePaySSOToken)> GetSSOUrls(
            string paymentIdentifier, string invoiceNumber, double paymentAmount, string statementDate, string paymentOutletType)
        {
            var (memberId, guid) = GetMemberIdAndGuid();
            if (string.IsNullOrWhiteSpace(guid) || string.IsNullOrWhiteSpace(memberId))
            {
                _logger.LogInformation("Unable to get subscriber guid from authentication token");
                return ("", "", "");
            }

            var response = await CallAsync(async () =>
            {
                var autoPaySSOToken = await _memberPortalClient.InstamedPaymentTokensAsync(paymentIdentifier, invoiceNumber, paymentAmount,
                    statementDate, paymentOutletType, _localizationManager.CurrentCulture.TwoLetterISOLanguageName);

                // Any single token may still be null on success, since each is read from the data
                // individually.
                if (autoPaySSOToken == null || autoPaySSOToken.Data == null)
                {
                    _logger.LogInformation("No SSO Tokens for member could be created");
                    return Response<(string?, string?, string?)>.Error(Result.Failed, null);
                }

                return new Response<(string?, string?, string?)>
                (
                    (autoPaySSOToken.Data?.AutoPaySSOToken, autoPaySSOToken.Data?.ManageWalletSSOToken, autoPaySSOToken.Data?.MakePaymentSSOToken),
                    Result.Success,
                    null
                );
            }, nameof(GetSSOUrls));

            // On failure or a missing login, callers receive three empty strings instead of nulls.
            if (response.Result == Result.Failed)
            {
                return ("", "", "");
            }

            return response.Value;
        }

        public async Task<string?> GetPaymentToken(string paymentIdentifier, string invoiceNumber, double paymentAmount, string paymentOutletType)
        {
            var (memberId, guid) = GetMemberIdAndGuid();
            if (string.IsNullOrWhiteSpace(guid) || string.IsNullOrWhiteSpace(memberId))
            {
                _logger.LogInformation("Unable to get subscriber guid from authentication token");
                return null;
            }

            if (string.IsNullOrWhiteSpace(paymentIdentifier))
            {
                _logger.LogInformation("Missing payment identifier for payment token.");
                return null;
            }

            var response = await CallAsync(async () =>
            {
                // The amount is converted with double.ToString(), which uses the current culture's
                // number format.
                var ssoToken = await _memberPortalClient.InstamedPaymentTokenAsync(paymentIdentifier, invoiceNumber,
                    paymentAmount.ToString(), paymentOutletType, _localizationManager.CurrentCulture.TwoLetterISOLanguageName);

                // Only a Success status counts. The token string itself is not checked, so a
                // successful reply with no data returns null.
                if (ssoToken is null || ssoToken.Status != BradadexResult_stringStatus.Success)
                {
                    _logger.LogInformation("payment ssoToken not returned for member");
                    return Response<string>.Error(Result.Failed, null);
                }

                return new Response<string>(ssoToken.Data, Result.Success, null);
            }, nameof(GetPaymentToken));

            return response.Value;
        }

        /// <summary>
        /// A missing user, or a missing field, becomes an empty string rather than null. Callers
        /// therefore test the values with IsNullOrWhiteSpace.
        /// </summary>
        private (string memberId, string guid) GetMemberIdAndGuid()
        {
            return (memberId: _authenticationService.CurrentlyLoggedInUser?.MemberId ?? "",
                guid: _authenticationService.CurrentlyLoggedInUser?.Guid ?? "");
        }

        /// <summary>
        /// The setting must be exactly yyyy-MM-dd. Because the text carries no offset, the parsed
        /// date takes the local time zone's offset. A missing setting falls back to the built-in
        /// date.
        /// </summary>
        private DateTimeOffset GetInvoiceGoLiveDate()
        {
            try
            {
                var dateString = _configService.GetSettingValue<string>("InvoiceGoLiveDate") ?? "2024-10-25";
                if (!DateTimeOffset.TryParseExact(dateString, "yyyy-MM-dd", CultureInfo.InvariantCulture, DateTimeStyles.None, out var invoiceGoLiveDate))
                {
                    // Thrown only so that a bad format reaches the same catch block, with the same
                    // logging, as any error from the config service.
                    throw new FormatException($"Invalid date format for InvoiceGoLiveDate: {dateString}");
                }

                return invoiceGoLiveDate;
            }
            catch (Exception ex)
            {
                _logger.LogError(ex, "Error parsing InvoiceGoLiveDate from config settings.");
                // Falling back to the current time means entries created before this moment are
                // not marked as having an invoice available.
                return DateTimeOffset.Now;
            }
        }
    }
}
