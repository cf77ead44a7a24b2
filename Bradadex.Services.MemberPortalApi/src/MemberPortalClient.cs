/*
 * Sends member portal API requests over one shared HttpClient and turns the answers into typed
 * results or ApiException. Each public method is a thin pair: the overload without a token
 * forwards CancellationToken.None, and the other passes an HTTP method, a route, an optional body
 * and named arguments to SendAsync. SendAsync builds the URL from BaseUrl, attaches headers and
 * JSON content, and lets ConfigRequest subscribers edit the request. It then sends it and either
 * hands back a streaming FileResponse, raises an unauthorized event and throws, or deserializes
 * the body. BaseUrl, ReadResponseAsString and the event subscriptions are read on every call
 * rather than fixed at construction, so changing them affects all later requests.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using Bradadex.Member.Mobile.Abstractions.MemberPortalModels;
using Microsoft.Extensions.Logging;
using Newtonsoft.Json;

namespace Bradadex.Services.MemberPortalApi
{
	/// <summary>
	/// HTTP client of the member portal API. Every operation sends one request to its route in
	/// <see cref="MemberPortalRoutes"/>: a body as JSON (POST, or PUT when the name says update), the
	/// other arguments in the query string (the x-bradadex-* ones as headers).
	/// </summary>
	public partial class MemberPortalClient
	{
		// API Management answers a missing or wrong subscription key with 401 and a message starting so.
		private const string InvalidSubscriptionKeyMessage = "Access denied due to invalid subscription key";

		/// <summary>
		/// Shared by every request sent through SendAsync, which disposes each request and response
		/// but not this client.
		/// </summary>
		private readonly HttpClient _httpClient;
		/// <summary>
		/// May be null, since the constructor does not check it; SendAsync logs through the
		/// null-conditional operator, so a missing logger only silences warnings.
		/// </summary>
		private readonly ILogger<MemberPortalClient> _logger;

		public MemberPortalClient(HttpClient httpClient, ILogger<MemberPortalClient> logger)
		{
			// A null client fails here at construction rather than on the first request.
			_httpClient = httpClient ?? throw new ArgumentNullException(nameof(httpClient));
			_logger = logger;
			// BaseUrl starts as the client's BaseAddress, or null when none is set; with null,
			// SendAsync builds a URL that is just "/" followed by the route and query.
			BaseUrl = httpClient.BaseAddress?.ToString();
		}

		/// <summary>
		/// Read at the start of every call, so setting it redirects all later requests; a trailing
		/// slash is trimmed before "/" and the route are appended, so ".../api" and ".../api/" give
		/// the same URL.
		/// </summary>
		public string BaseUrl { get; set; }

		/// <summary>
		/// When true, every non-file success body is read whole into a string before JSON
		/// deserialization instead of being streamed, so the text also lands in the ApiException if
		/// deserialization fails.
		/// </summary>
		public bool ReadResponseAsString { get; set; }

		/// <summary>
		/// Raised inside SendAsync on a 401 whose body contains InvalidSubscriptionKeyMessage,
		/// ignoring case, just before the ApiException is thrown; handlers run synchronously before
		/// the caller sees the exception.
		/// </summary>
		public event EventHandler InvalidSubscriptionKeyUsed;

		/// <summary>
		/// Raised instead of InvalidSubscriptionKeyUsed for any other 401 body; failing status
		/// codes other than 401 raise neither event, only the ApiException.
		/// </summary>
		public event EventHandler UnauthorizedApiResponse;

		/// <summary>
		/// Raised for each request before it is sent, so a caller can add headers to it.
		/// </summary>
		public event EventHandler<PrepareHttpRequestArgs> ConfigRequest;

		/// <summary>
		/// Every overload without a token, like this one, forwards CancellationToken.None, so such
		/// a call ends only when the response arrives, the request fails, or the HttpClient's own
		/// timeout expires.
		/// </summary>
		public Task<BradadexResult_archiveThreadsResult> ArchiveMessageThreadAsync(ArchiveThreadMessageBody body) => ArchiveMessageThreadAsync(body, CancellationToken.None);
		/// <summary>
		/// POST whose body is serialized by JsonConvert with its default settings, so only
		/// attributes on the model type shape the JSON that is sent.
		/// </summary>
		public Task<BradadexResult_archiveThreadsResult> ArchiveMessageThreadAsync(ArchiveThreadMessageBody body, CancellationToken cancellationToken) => SendAsync<BradadexResult_archiveThreadsResult>(HttpMethod.Post, MemberPortalRoutes.ArchiveMessageThread, body, cancellationToken);

		public Task<BradadexResult_billingHistory> BillingHistoryAsync(string paymentIdentifier) => BillingHistoryAsync(paymentIdentifier, CancellationToken.None);
		/// <summary>
		/// GET with paymentIdentifier escaped into the query; a null identifier drops the parameter
		/// entirely and leaves a bare route, while an empty string still sends
		/// "paymentIdentifier=".
		/// </summary>
		public Task<BradadexResult_billingHistory> BillingHistoryAsync(string paymentIdentifier, CancellationToken cancellationToken) => SendAsync<BradadexResult_billingHistory>(HttpMethod.Get, MemberPortalRoutes.BillingHistory, null, cancellationToken, ("paymentIdentifier", paymentIdentifier));

		public Task<BradadexResult_CreateThreadResult> CreateThreadAsync(CreateMessageThreadBody body) => CreateThreadAsync(body, CancellationToken.None);
		/// <summary>
		/// Sends the thread as a JSON body to the CreateThread route; the three-string overload
		/// further down instead puts its text in the query string of the CreateThreadWithText
		/// route.
		/// </summary>
		public Task<BradadexResult_CreateThreadResult> CreateThreadAsync(CreateMessageThreadBody body, CancellationToken cancellationToken) => SendAsync<BradadexResult_CreateThreadResult>(HttpMethod.Post, MemberPortalRoutes.CreateThread, body, cancellationToken);

		public Task<bool> EmailUpdateAsync(EmailModel email) => EmailUpdateAsync(email, CancellationToken.None);
		/// <summary>
		/// The bool comes from deserializing the body, so the server must answer a JSON true or
		/// false; invalid JSON surfaces as ApiException, with null response text unless
		/// ReadResponseAsString is set.
		/// </summary>
		public Task<bool> EmailUpdateAsync(EmailModel email, CancellationToken cancellationToken) => SendAsync<bool>(HttpMethod.Put, MemberPortalRoutes.EmailUpdate, email, cancellationToken);

		public Task<BradadexResult_getThreadsResult> GetArchiveThreadsAsync() => GetArchiveThreadsAsync(CancellationToken.None);
		/// <summary>
		/// GET form of the archive list; the overload taking GetMessagesRequest further down POSTs
		/// to the same route with a JSON body.
		/// </summary>
		public Task<BradadexResult_getThreadsResult> GetArchiveThreadsAsync(CancellationToken cancellationToken) => SendAsync<BradadexResult_getThreadsResult>(HttpMethod.Get, MemberPortalRoutes.GetArchiveThreads, null, cancellationToken);

		public Task<BradadexResult_getDocumentsResult> GetDocumentsAsync(GetDocumentsRequest body) => GetDocumentsAsync(body, CancellationToken.None);
		public Task<BradadexResult_getDocumentsResult> GetDocumentsAsync(GetDocumentsRequest body, CancellationToken cancellationToken) => SendAsync<BradadexResult_getDocumentsResult>(HttpMethod.Post, MemberPortalRoutes.GetDocuments, body, cancellationToken);

		public Task<BradadexResult_getThreadsResult> GetInboxThreadsAsync() => GetInboxThreadsAsync(CancellationToken.None);
		public Task<BradadexResult_getThreadsResult> GetInboxThreadsAsync(CancellationToken cancellationToken) => SendAsync<BradadexResult_getThreadsResult>(HttpMethod.Get, MemberPortalRoutes.GetInboxThreads, null, cancellationToken);

		public Task<BradadexResult_getThreadMessagesResult> GetMessagesByThread(string threadId) => GetMessagesByThread(threadId, CancellationToken.None);
		/// <summary>
		/// The name lacks the Async suffix but still returns a task; threadId is escaped, so
		/// characters such as '/' or '&amp;' stay inside the value instead of splitting the URL.
		/// </summary>
		public Task<BradadexResult_getThreadMessagesResult> GetMessagesByThread(string threadId, CancellationToken cancellationToken) => SendAsync<BradadexResult_getThreadMessagesResult>(HttpMethod.Get, MemberPortalRoutes.GetMessagesByThread, null, cancellationToken, ("threadId", threadId));

		public Task<MemberIdCardsResponse> MedicalIdCardsV3Async(string cardRequested) => MedicalIdCardsV3Async(cardRequested, CancellationToken.None);
		/// <summary>
		/// The answer is deserialized as one MemberIdCardsResponse, unlike MedicalIdCardAsync
		/// further down, which sends the same cardRequested value to another route and gets a
		/// collection.
		/// </summary>
		public Task<MemberIdCardsResponse> MedicalIdCardsV3Async(string cardRequested, CancellationToken cancellationToken) => SendAsync<MemberIdCardsResponse>(HttpMethod.Get, MemberPortalRoutes.MedicalIdCardsV3, null, cancellationToken, ("cardRequested", cardRequested));

		public Task SendMessageAsync(ReplyMessageBody body) => SendMessageAsync(body, CancellationToken.None);
		/// <summary>
		/// Task with no result: SendAsync&lt;string&gt; reads the body as text and discards it, so
		/// a plain-text or empty answer succeeds, but a body starting with a double quote is parsed
		/// as JSON and must be a valid JSON string.
		/// </summary>
		public Task SendMessageAsync(ReplyMessageBody body, CancellationToken cancellationToken) => SendAsync<string>(HttpMethod.Post, MemberPortalRoutes.SendMessage, body, cancellationToken);

		public Task UpdateThreadsAsyncMobile(string type, UpdateThreadsRequest body) => UpdateThreadsAsyncMobile(type, body, CancellationToken.None);
		/// <summary>
		/// PUT carrying both a JSON body and type in the query; a null type omits the query
		/// parameter but the body is still sent.
		/// </summary>
		public Task UpdateThreadsAsyncMobile(string type, UpdateThreadsRequest body, CancellationToken cancellationToken) => SendAsync<string>(HttpMethod.Put, MemberPortalRoutes.UpdateThreadsMobile, body, cancellationToken, ("type", type));

		public Task<BradadexResult_getThreadsResult> GetInboxThreadsAsync(GetMessagesRequest request) => GetInboxThreadsAsync(request, CancellationToken.None);
		/// <summary>
		/// POST to the same GetInboxThreads route that the parameterless overload reaches with GET,
		/// this time carrying the request as JSON.
		/// </summary>
		public Task<BradadexResult_getThreadsResult> GetInboxThreadsAsync(GetMessagesRequest request, CancellationToken cancellationToken) => SendAsync<BradadexResult_getThreadsResult>(HttpMethod.Post, MemberPortalRoutes.GetInboxThreads, request, cancellationToken);

		public Task<BradadexResult_getThreadsResult> GetArchiveThreadsAsync(GetMessagesRequest request) => GetArchiveThreadsAsync(request, CancellationToken.None);
		public Task<BradadexResult_getThreadsResult> GetArchiveThreadsAsync(GetMessagesRequest request, CancellationToken cancellationToken) => SendAsync<BradadexResult_getThreadsResult>(HttpMethod.Post, MemberPortalRoutes.GetArchiveThreads, request, cancellationToken);

		public Task<bool> AddressUpdateAsync(UpdateAddressDetails body) => AddressUpdateAsync(body, CancellationToken.None);
		/// <summary>
		/// AddressUpdateAsync and AddressUpdateV2Async differ only by route; both PUT an
		/// UpdateAddressDetails body and expect a JSON boolean back.
		/// </summary>
		public Task<bool> AddressUpdateAsync(UpdateAddressDetails body, CancellationToken cancellationToken) => SendAsync<bool>(HttpMethod.Put, MemberPortalRoutes.AddressUpdate, body, cancellationToken);

		public Task<bool> AddressUpdateV2Async(UpdateAddressDetails body) => AddressUpdateV2Async(body, CancellationToken.None);
		public Task<bool> AddressUpdateV2Async(UpdateAddressDetails body, CancellationToken cancellationToken) => SendAsync<bool>(HttpMethod.Put, MemberPortalRoutes.AddressUpdateV2, body, cancellationToken);

		public Task<AnalyticsResponse> AnalyticsAsync() => AnalyticsAsync(CancellationToken.None);
		public Task<AnalyticsResponse> AnalyticsAsync(CancellationToken cancellationToken) => SendAsync<AnalyticsResponse>(HttpMethod.Get, MemberPortalRoutes.Analytics, null, cancellationToken);

		public Task<bool> CheckPlanInfoAsync() => CheckPlanInfoAsync(CancellationToken.None);
		/// <summary>
		/// GET whose answer must be a JSON true or false; any non-2xx status throws ApiException
		/// rather than returning false.
		/// </summary>
		public Task<bool> CheckPlanInfoAsync(CancellationToken cancellationToken) => SendAsync<bool>(HttpMethod.Get, MemberPortalRoutes.CheckPlanInfo, null, cancellationToken);

		public Task<ICollection<string>> CitiesAsync(string state, string stateCode) => CitiesAsync(state, stateCode, CancellationToken.None);
		/// <summary>
		/// Both values are sent when present, in argument order: state "New York" and stateCode
		/// "NY" give "?state=New%20York&amp;stateCode=NY"; with stateCode null only the state pair
		/// is sent.
		/// </summary>
		public Task<ICollection<string>> CitiesAsync(string state, string stateCode, CancellationToken cancellationToken) => SendAsync<ICollection<string>>(HttpMethod.Get, MemberPortalRoutes.Cities, null, cancellationToken, ("state", state), ("stateCode", stateCode));

		public Task<CommunicationPreferencesResponse> CommunicationPreferencesV2Async() => CommunicationPreferencesV2Async(CancellationToken.None);
		public Task<CommunicationPreferencesResponse> CommunicationPreferencesV2Async(CancellationToken cancellationToken) => SendAsync<CommunicationPreferencesResponse>(HttpMethod.Get, MemberPortalRoutes.CommunicationPreferencesV2, null, cancellationToken);

		public Task ContactCustomerCareAsync(CustomerCareFormRequest body) => ContactCustomerCareAsync(body, CancellationToken.None);
		/// <summary>
		/// Discards any answer body the way SendMessageAsync does, so success only means a 2xx
		/// status and a body that is either plain text or a valid JSON string.
		/// </summary>
		public Task ContactCustomerCareAsync(CustomerCareFormRequest body, CancellationToken cancellationToken) => SendAsync<string>(HttpMethod.Post, MemberPortalRoutes.ContactCustomerCare, body, cancellationToken);

		public Task<ContactInfo> ContactInformationAsync() => ContactInformationAsync(CancellationToken.None);
		public Task<ContactInfo> ContactInformationAsync(CancellationToken cancellationToken) => SendAsync<ContactInfo>(HttpMethod.Get, MemberPortalRoutes.ContactInformation, null, cancellationToken);

		public Task ContactNurseAsync(ContactNurseInfo body) => ContactNurseAsync(body, CancellationToken.None);
		public Task ContactNurseAsync(ContactNurseInfo body, CancellationToken cancellationToken) => SendAsync<string>(HttpMethod.Post, MemberPortalRoutes.ContactNurse, body, cancellationToken);

		public Task<ICollection<CountyModel>> CountiesAsync(string state, string stateCode) => CountiesAsync(state, stateCode, CancellationToken.None);
		/// <summary>
		/// Same query rules as CitiesAsync; the answer must be a JSON array, which is deserialized
		/// into a collection of CountyModel.
		/// </summary>
		public Task<ICollection<CountyModel>> CountiesAsync(string state, string stateCode, CancellationToken cancellationToken) => SendAsync<ICollection<CountyModel>>(HttpMethod.Get, MemberPortalRoutes.Counties, null, cancellationToken, ("state", state), ("stateCode", stateCode));

		public Task<CustomerCareInfo> CustomerCareInformationAsync() => CustomerCareInformationAsync(CancellationToken.None);
		public Task<CustomerCareInfo> CustomerCareInformationAsync(CancellationToken cancellationToken) => SendAsync<CustomerCareInfo>(HttpMethod.Get, MemberPortalRoutes.CustomerCareInformation, null, cancellationToken);

		public Task<CustomerCarePhoneNumber> CustomerCarePhoneNumberAsync() => CustomerCarePhoneNumberAsync(CancellationToken.None);
		public Task<CustomerCarePhoneNumber> CustomerCarePhoneNumberAsync(CancellationToken cancellationToken) => SendAsync<CustomerCarePhoneNumber>(HttpMethod.Get, MemberPortalRoutes.CustomerCarePhoneNumber, null, cancellationToken);

		public Task<ICollection<FamilyInfoModel>> Family_PCP_InfoAsync() => Family_PCP_InfoAsync(CancellationToken.None);
		public Task<ICollection<FamilyInfoModel>> Family_PCP_InfoAsync(CancellationToken cancellationToken) => SendAsync<ICollection<FamilyInfoModel>>(HttpMethod.Get, MemberPortalRoutes.Family_PCP_Info, null, cancellationToken);

		public Task<BradadexResult_getAddressStatesResult> GetAddressStatesAsync() => GetAddressStatesAsync(CancellationToken.None);
		public Task<BradadexResult_getAddressStatesResult> GetAddressStatesAsync(CancellationToken cancellationToken) => SendAsync<BradadexResult_getAddressStatesResult>(HttpMethod.Get, MemberPortalRoutes.GetAddressStates, null, cancellationToken);

		public Task<AvailableFeatures> GetAvailableFeaturesAsync() => GetAvailableFeaturesAsync(CancellationToken.None);
		public Task<AvailableFeatures> GetAvailableFeaturesAsync(CancellationToken cancellationToken) => SendAsync<AvailableFeatures>(HttpMethod.Get, MemberPortalRoutes.GetAvailableFeatures, null, cancellationToken);

		public Task<ICollection<DeductiblesAndLimitsResponse>> GetDeductibleLimitsAsync() => GetDeductibleLimitsAsync(CancellationToken.None);
		public Task<ICollection<DeductiblesAndLimitsResponse>> GetDeductibleLimitsAsync(CancellationToken cancellationToken) => SendAsync<ICollection<DeductiblesAndLimitsResponse>>(HttpMethod.Get, MemberPortalRoutes.GetDeductibleLimits, null, cancellationToken);

		public Task<ICollection<DeductiblesAndLimitsResponse>> GetDeductibleLimitsFromApiAsync() => GetDeductibleLimitsFromApiAsync(CancellationToken.None);
		/// <summary>
		/// Shares its result type with GetDeductibleLimitsAsync and differs only by route.
		/// </summary>
		public Task<ICollection<DeductiblesAndLimitsResponse>> GetDeductibleLimitsFromApiAsync(CancellationToken cancellationToken) => SendAsync<ICollection<DeductiblesAndLimitsResponse>>(HttpMethod.Get, MemberPortalRoutes.GetDeductibleLimitsFromApi, null, cancellationToken);

		public Task<BradadexResult_deductiblesLimitsDashboardResult> DeductiblesLimitsDashboardAsync() => DeductiblesLimitsDashboardAsync(CancellationToken.None);
		public Task<BradadexResult_deductiblesLimitsDashboardResult> DeductiblesLimitsDashboardAsync(CancellationToken cancellationToken) => SendAsync<BradadexResult_deductiblesLimitsDashboardResult>(HttpMethod.Get, MemberPortalRoutes.DeductiblesLimitsDashboard, null, cancellationToken);

		public Task<BradadexResult_family> GetFamilyAsync() => GetFamilyAsync(CancellationToken.None);
		public Task<BradadexResult_family> GetFamilyAsync(CancellationToken cancellationToken) => SendAsync<BradadexResult_family>(HttpMethod.Get, MemberPortalRoutes.GetFamily, null, cancellationToken);

		public Task<BradadexResult_familyMemberList> GetFamilyMemberListAsync() => GetFamilyMemberListAsync(CancellationToken.None);
		public Task<BradadexResult_familyMemberList> GetFamilyMemberListAsync(CancellationToken cancellationToken) => SendAsync<BradadexResult_familyMemberList>(HttpMethod.Get, MemberPortalRoutes.GetFamilyMemberList, null, cancellationToken);

		public Task<IdCardResponse> GetIdCardAsync() => GetIdCardAsync(CancellationToken.None);
		public Task<IdCardResponse> GetIdCardAsync(CancellationToken cancellationToken) => SendAsync<IdCardResponse>(HttpMethod.Get, MemberPortalRoutes.GetIdCard, null, cancellationToken);

		public Task<ICollection<IdCardWithProducts>> GetIdCardsWithProductsAsync() => GetIdCardsWithProductsAsync(CancellationToken.None);
		public Task<ICollection<IdCardWithProducts>> GetIdCardsWithProductsAsync(CancellationToken cancellationToken) => SendAsync<ICollection<IdCardWithProducts>>(HttpMethod.Get, MemberPortalRoutes.GetIdCardsWithProducts, null, cancellationToken);

		public Task<FileResponse> GetMemberMedicalGuideAsync(string productId) => GetMemberMedicalGuideAsync(productId, CancellationToken.None);
		/// <summary>
		/// FileResponse result: SendAsync asks for application/octet-stream and, on success,
		/// returns the still-open response stream, so the caller holds the HTTP response through
		/// the FileResponse until it has finished with the stream.
		/// </summary>
		public Task<FileResponse> GetMemberMedicalGuideAsync(string productId, CancellationToken cancellationToken) => SendAsync<FileResponse>(HttpMethod.Get, MemberPortalRoutes.GetMemberMedicalGuide, null, cancellationToken, ("productId", productId));

		public Task<GetMemberGuideResponse> GetMemberMedicalLinksAsync(string productId) => GetMemberMedicalLinksAsync(productId, CancellationToken.None);
		public Task<GetMemberGuideResponse> GetMemberMedicalLinksAsync(string productId, CancellationToken cancellationToken) => SendAsync<GetMemberGuideResponse>(HttpMethod.Get, MemberPortalRoutes.GetMemberMedicalLinks, null, cancellationToken, ("productId", productId));

		public Task<MemberMpi> GetMpiAsync(string requestedMemberId, string requestedGroupId) => GetMpiAsync(requestedMemberId, requestedGroupId, CancellationToken.None);
		/// <summary>
		/// Two query values; either one that is null is dropped, so passing only requestedMemberId
		/// sends just that pair.
		/// </summary>
		public Task<MemberMpi> GetMpiAsync(string requestedMemberId, string requestedGroupId, CancellationToken cancellationToken) => SendAsync<MemberMpi>(HttpMethod.Get, MemberPortalRoutes.GetMpi, null, cancellationToken, ("requestedMemberId", requestedMemberId), ("requestedGroupId", requestedGroupId));

		public Task<BradadexResult_getPaymentBalanceHistoryResult> GetPaymentBalanceHistoryAsync(string identifier, int? count, string countType) => GetPaymentBalanceHistoryAsync(identifier, count, countType, CancellationToken.None);
		/// <summary>
		/// count is int?: 25 becomes "count=25" through invariant formatting, and null leaves count
		/// out instead of sending an empty value.
		/// </summary>
		public Task<BradadexResult_getPaymentBalanceHistoryResult> GetPaymentBalanceHistoryAsync(string identifier, int? count, string countType, CancellationToken cancellationToken) => SendAsync<BradadexResult_getPaymentBalanceHistoryResult>(HttpMethod.Get, MemberPortalRoutes.GetPaymentBalanceHistory, null, cancellationToken, ("identifier", identifier), ("count", count), ("countType", countType));

		public Task<BradadexResult_getPaymentHistoryResult> GetPaymentHistoryAsync(string identifier, int? count, string countType) => GetPaymentHistoryAsync(identifier, count, countType, CancellationToken.None);
		public Task<BradadexResult_getPaymentHistoryResult> GetPaymentHistoryAsync(string identifier, int? count, string countType, CancellationToken cancellationToken) => SendAsync<BradadexResult_getPaymentHistoryResult>(HttpMethod.Get, MemberPortalRoutes.GetPaymentHistory, null, cancellationToken, ("identifier", identifier), ("count", count), ("countType", countType));

		public Task<BradadexResult_downloadDocumentResult> GetPaymentInvoiceAsync(string invoiceNumber) => GetPaymentInvoiceAsync(invoiceNumber, CancellationToken.None);
		/// <summary>
		/// invoiceNumber goes into the query, and the invoice comes back as a JSON result object
		/// deserialized from the stream, not as a FileResponse.
		/// </summary>
		public Task<BradadexResult_downloadDocumentResult> GetPaymentInvoiceAsync(string invoiceNumber, CancellationToken cancellationToken) => SendAsync<BradadexResult_downloadDocumentResult>(HttpMethod.Get, MemberPortalRoutes.GetPaymentInvoice, null, cancellationToken, ("invoiceNumber", invoiceNumber));

		public Task<BradadexResult_getPaymentStatementsResult> GetPaymentStatementsAsync() => GetPaymentStatementsAsync(CancellationToken.None);
		public Task<BradadexResult_getPaymentStatementsResult> GetPaymentStatementsAsync(CancellationToken cancellationToken) => SendAsync<BradadexResult_getPaymentStatementsResult>(HttpMethod.Get, MemberPortalRoutes.GetPaymentStatements, null, cancellationToken);

		public Task<BradadexResult_getPaymentStatementsResultV3> GetPaymentStatementsV3Async() => GetPaymentStatementsV3Async(CancellationToken.None);
		public Task<BradadexResult_getPaymentStatementsResultV3> GetPaymentStatementsV3Async(CancellationToken cancellationToken) => SendAsync<BradadexResult_getPaymentStatementsResultV3>(HttpMethod.Get, MemberPortalRoutes.GetPaymentStatementsV3, null, cancellationToken);

		public Task<ICollection<PlanInfoMinified>> GetPlanInfoAsync() => GetPlanInfoAsync(CancellationToken.None);
		public Task<ICollection<PlanInfoMinified>> GetPlanInfoAsync(CancellationToken cancellationToken) => SendAsync<ICollection<PlanInfoMinified>>(HttpMethod.Get, MemberPortalRoutes.GetPlanInfo, null, cancellationToken);

		public Task<BradadexResult_getTaxDocumentsResult> GetTaxDocumentsAsync() => GetTaxDocumentsAsync(CancellationToken.None);
		public Task<BradadexResult_getTaxDocumentsResult> GetTaxDocumentsAsync(CancellationToken cancellationToken) => SendAsync<BradadexResult_getTaxDocumentsResult>(HttpMethod.Get, MemberPortalRoutes.GetTaxDocuments, null, cancellationToken);

		public Task<string> HealthCheckAsync() => HealthCheckAsync(CancellationToken.None);
		/// <summary>
		/// The body text itself is returned when, after leading whitespace, it does not start with
		/// a double quote: an answer OK comes back as OK, while a quoted "OK" is JSON-decoded to OK
		/// as well.
		/// </summary>
		public Task<string> HealthCheckAsync(CancellationToken cancellationToken) => SendAsync<string>(HttpMethod.Get, MemberPortalRoutes.HealthCheck, null, cancellationToken);

		public Task<string> HealthCheckAuthenticatedAsync(string statusCode) => HealthCheckAuthenticatedAsync(statusCode, CancellationToken.None);
		/// <summary>
		/// statusCode is only a query value; the real response status is checked independently, so
		/// any non-2xx answer still throws ApiException.
		/// </summary>
		public Task<string> HealthCheckAuthenticatedAsync(string statusCode, CancellationToken cancellationToken) => SendAsync<string>(HttpMethod.Get, MemberPortalRoutes.HealthCheckAuthenticated, null, cancellationToken, ("statusCode", statusCode));

		public Task<FileResponse> IdCardPdfAsync(string cardType) => IdCardPdfAsync(cardType, CancellationToken.None);
		/// <summary>
		/// Sends cardType in the query with an octet-stream Accept header; a failing status reads
		/// the body as text and throws like any other call, so no stream is returned then.
		/// </summary>
		public Task<FileResponse> IdCardPdfAsync(string cardType, CancellationToken cancellationToken) => SendAsync<FileResponse>(HttpMethod.Get, MemberPortalRoutes.IdCardPdf, null, cancellationToken, ("cardType", cardType));

		public Task<IdCardPngResult> IdCardPngAsync() => IdCardPngAsync(CancellationToken.None);
		/// <summary>
		/// IdCardPngResult is not FileResponse, so this request asks for application/json and the
		/// answer is deserialized from JSON.
		/// </summary>
		public Task<IdCardPngResult> IdCardPngAsync(CancellationToken cancellationToken) => SendAsync<IdCardPngResult>(HttpMethod.Get, MemberPortalRoutes.IdCardPng, null, cancellationToken);

		public Task<BradadexResult_string> InstamedAutoPayTokenAsync(string paymentIdentifier, string paymentOutletType) => InstamedAutoPayTokenAsync(paymentIdentifier, paymentOutletType, CancellationToken.None);
		public Task<BradadexResult_string> InstamedAutoPayTokenAsync(string paymentIdentifier, string paymentOutletType, CancellationToken cancellationToken) => SendAsync<BradadexResult_string>(HttpMethod.Get, MemberPortalRoutes.InstamedAutoPayToken, null, cancellationToken, ("paymentIdentifier", paymentIdentifier), ("paymentOutletType", paymentOutletType));

		public Task<BradadexResult_string> InstamedPaymentTokenAsync(string paymentIdentifier, string invoiceNumber, string paymentAmount, string paymentOutletType, string language) => InstamedPaymentTokenAsync(paymentIdentifier, invoiceNumber, paymentAmount, paymentOutletType, language, CancellationToken.None);
		/// <summary>
		/// paymentAmount is a string here and goes into the query exactly as given, escaped but not
		/// reformatted.
		/// </summary>
		public Task<BradadexResult_string> InstamedPaymentTokenAsync(string paymentIdentifier, string invoiceNumber, string paymentAmount, string paymentOutletType, string language, CancellationToken cancellationToken) => SendAsync<BradadexResult_string>(HttpMethod.Get, MemberPortalRoutes.InstamedPaymentToken, null, cancellationToken, ("paymentIdentifier", paymentIdentifier), ("invoiceNumber", invoiceNumber), ("paymentAmount", paymentAmount), ("paymentOutletType", paymentOutletType), ("language", language));

		public Task<BradadexResult_multiSSOTokenDto> InstamedPaymentTokensAsync(string paymentIdentifier, string invoiceNumber, double? paymentAmount, string statementDate, string paymentOutletType, string language) => InstamedPaymentTokensAsync(paymentIdentifier, invoiceNumber, paymentAmount, statementDate, paymentOutletType, language, CancellationToken.None);
		/// <summary>
		/// Here paymentAmount is double?, and Format writes it with the invariant culture, so 12.5
		/// is sent as "12.5" even where the device culture uses a decimal comma; null omits it.
		/// </summary>
		public Task<BradadexResult_multiSSOTokenDto> InstamedPaymentTokensAsync(string paymentIdentifier, string invoiceNumber, double? paymentAmount, string statementDate, string paymentOutletType, string language, CancellationToken cancellationToken) => SendAsync<BradadexResult_multiSSOTokenDto>(HttpMethod.Get, MemberPortalRoutes.InstamedPaymentTokens, null, cancellationToken, ("paymentIdentifier", paymentIdentifier), ("invoiceNumber", invoiceNumber), ("paymentAmount", paymentAmount), ("statementDate", statementDate), ("paymentOutletType", paymentOutletType), ("language", language));

		public Task<BradadexResult_string> InstamedWalletTokenAsync(string paymentIdentifier, string paymentOutletType) => InstamedWalletTokenAsync(paymentIdentifier, paymentOutletType, CancellationToken.None);
		public Task<BradadexResult_string> InstamedWalletTokenAsync(string paymentIdentifier, string paymentOutletType, CancellationToken cancellationToken) => SendAsync<BradadexResult_string>(HttpMethod.Get, MemberPortalRoutes.InstamedWalletToken, null, cancellationToken, ("paymentIdentifier", paymentIdentifier), ("paymentOutletType", paymentOutletType));

		public Task<ICollection<string>> LanguagesAsync() => LanguagesAsync(CancellationToken.None);
		public Task<ICollection<string>> LanguagesAsync(CancellationToken cancellationToken) => SendAsync<ICollection<string>>(HttpMethod.Get, MemberPortalRoutes.Languages, null, cancellationToken);

		public Task<bool> UpdateDisplayLanguagePreferenceAsync(string language) => UpdateDisplayLanguagePreferenceAsync(language, CancellationToken.None);
		/// <summary>
		/// PUT with no content at all: language travels only in the query string, and the answer
		/// must be a JSON boolean.
		/// </summary>
		public Task<bool> UpdateDisplayLanguagePreferenceAsync(string language, CancellationToken cancellationToken) => SendAsync<bool>(HttpMethod.Put, MemberPortalRoutes.UpdateDisplayLanguagePreference, null, cancellationToken, ("language", language));

		public Task<bool> LastConfirmationUpdateAsync() => LastConfirmationUpdateAsync(CancellationToken.None);
		/// <summary>
		/// PUT with neither a body nor query arguments; the result is the JSON boolean the server
		/// answers with.
		/// </summary>
		public Task<bool> LastConfirmationUpdateAsync(CancellationToken cancellationToken) => SendAsync<bool>(HttpMethod.Put, MemberPortalRoutes.LastConfirmationUpdate, null, cancellationToken);

		public Task<ICollection<IdCardWithProducts>> MedicalIdCardAsync(string cardRequested) => MedicalIdCardAsync(cardRequested, CancellationToken.None);
		public Task<ICollection<IdCardWithProducts>> MedicalIdCardAsync(string cardRequested, CancellationToken cancellationToken) => SendAsync<ICollection<IdCardWithProducts>>(HttpMethod.Get, MemberPortalRoutes.MedicalIdCard, null, cancellationToken, ("cardRequested", cardRequested));

		public Task<ClaimDetailsResponse> MemberClaimDetailAsync(ClaimDetailsRequest body) => MemberClaimDetailAsync(body, CancellationToken.None);
		public Task<ClaimDetailsResponse> MemberClaimDetailAsync(ClaimDetailsRequest body, CancellationToken cancellationToken) => SendAsync<ClaimDetailsResponse>(HttpMethod.Post, MemberPortalRoutes.MemberClaimDetail, body, cancellationToken);

		public Task<ClaimDocInfoResponse> MemberClaimDocInfoAsync(ClaimDetailsRequest body) => MemberClaimDocInfoAsync(body, CancellationToken.None);
		/// <summary>
		/// MemberClaimDetailAsync and MemberClaimDocInfoAsync POST the same ClaimDetailsRequest
		/// type to different routes and differ in result type.
		/// </summary>
		public Task<ClaimDocInfoResponse> MemberClaimDocInfoAsync(ClaimDetailsRequest body, CancellationToken cancellationToken) => SendAsync<ClaimDocInfoResponse>(HttpMethod.Post, MemberPortalRoutes.MemberClaimDocInfo, body, cancellationToken);

		public Task<FileResponse> MemberClaimGetDocumentAsync(string x_bradadex_docKey, string x_bradadex_docType, string x_bradadex_memberId, string x_bradadex_groupId) => MemberClaimGetDocumentAsync(x_bradadex_docKey, x_bradadex_docType, x_bradadex_memberId, x_bradadex_groupId, CancellationToken.None);
		/// <summary>
		/// All four names start with "x-", so SendAsync turns them into request headers and the URL
		/// carries no query string; a null value leaves that header off instead of sending it
		/// empty.
		/// </summary>
		public Task<FileResponse> MemberClaimGetDocumentAsync(string x_bradadex_docKey, string x_bradadex_docType, string x_bradadex_memberId, string x_bradadex_groupId, CancellationToken cancellationToken) => SendAsync<FileResponse>(HttpMethod.Get, MemberPortalRoutes.MemberClaimGetDocument, null, cancellationToken, ("x-bradadex-docKey", x_bradadex_docKey), ("x-bradadex-docType", x_bradadex_docType), ("x-bradadex-memberId", x_bradadex_memberId), ("x-bradadex-groupId", x_bradadex_groupId));

		public Task<BradadexResult_getClaimsResult> GetClaimsAsync(GetClaimsRequest body) => GetClaimsAsync(body, CancellationToken.None);
		public Task<BradadexResult_getClaimsResult> GetClaimsAsync(GetClaimsRequest body, CancellationToken cancellationToken) => SendAsync<BradadexResult_getClaimsResult>(HttpMethod.Post, MemberPortalRoutes.GetClaims, body, cancellationToken);

		public Task<ClaimsResponse> MemberClaimsAsync(GetClaimsRequest body) => MemberClaimsAsync(body, CancellationToken.None);
		/// <summary>
		/// GetClaimsAsync, MemberClaimsAsync and MemberClaimsAllAsync all POST a GetClaimsRequest;
		/// only the route and result type differ.
		/// </summary>
		public Task<ClaimsResponse> MemberClaimsAsync(GetClaimsRequest body, CancellationToken cancellationToken) => SendAsync<ClaimsResponse>(HttpMethod.Post, MemberPortalRoutes.MemberClaims, body, cancellationToken);

		public Task<ClaimsResponse> MemberClaimsAllAsync(GetClaimsRequest body) => MemberClaimsAllAsync(body, CancellationToken.None);
		public Task<ClaimsResponse> MemberClaimsAllAsync(GetClaimsRequest body, CancellationToken cancellationToken) => SendAsync<ClaimsResponse>(HttpMethod.Post, MemberPortalRoutes.MemberClaimsAll, body, cancellationToken);

		public Task<string> MemberEnrollmentStatusAsync() => MemberEnrollmentStatusAsync(CancellationToken.None);
		/// <summary>
		/// Returned as raw text unless the body starts with a double quote, following the string
		/// rules in SendAsync.
		/// </summary>
		public Task<string> MemberEnrollmentStatusAsync(CancellationToken cancellationToken) => SendAsync<string>(HttpMethod.Get, MemberPortalRoutes.MemberEnrollmentStatus, null, cancellationToken);

		public Task<ICollection<MemberInformation>> MemberInformationAsync(string active) => MemberInformationAsync(active, CancellationToken.None);
		/// <summary>
		/// active is a string, so it is sent exactly as given, not through the lowercase formatting
		/// used for bool? values.
		/// </summary>
		public Task<ICollection<MemberInformation>> MemberInformationAsync(string active, CancellationToken cancellationToken) => SendAsync<ICollection<MemberInformation>>(HttpMethod.Get, MemberPortalRoutes.MemberInformation, null, cancellationToken, ("active", active));

		public Task<MemberProfileInfo> MemberProfileAsync() => MemberProfileAsync(CancellationToken.None);
		public Task<MemberProfileInfo> MemberProfileAsync(CancellationToken cancellationToken) => SendAsync<MemberProfileInfo>(HttpMethod.Get, MemberPortalRoutes.MemberProfile, null, cancellationToken);

		public Task<MessageBoard> MessageBoardAsync() => MessageBoardAsync(CancellationToken.None);
		public Task<MessageBoard> MessageBoardAsync(CancellationToken cancellationToken) => SendAsync<MessageBoard>(HttpMethod.Get, MemberPortalRoutes.MessageBoard, null, cancellationToken);

		public Task<ICollection<Notification>> NotificationCenterAsync() => NotificationCenterAsync(CancellationToken.None);
		public Task<ICollection<Notification>> NotificationCenterAsync(CancellationToken cancellationToken) => SendAsync<ICollection<Notification>>(HttpMethod.Get, MemberPortalRoutes.NotificationCenter, null, cancellationToken);

		public Task<OnboardingNavigationResponse> OnboardingNavigationAsync() => OnboardingNavigationAsync(CancellationToken.None);
		public Task<OnboardingNavigationResponse> OnboardingNavigationAsync(CancellationToken cancellationToken) => SendAsync<OnboardingNavigationResponse>(HttpMethod.Get, MemberPortalRoutes.OnboardingNavigation, null, cancellationToken);

		public Task<BradadexResult_onboardingNavigationResponse> GetOnboardingNavigationAsync() => GetOnboardingNavigationAsync(CancellationToken.None);
		public Task<BradadexResult_onboardingNavigationResponse> GetOnboardingNavigationAsync(CancellationToken cancellationToken) => SendAsync<BradadexResult_onboardingNavigationResponse>(HttpMethod.Get, MemberPortalRoutes.GetOnboardingNavigation, null, cancellationToken);

		public Task<IdCardWithProductsResponse> OrderIdCardsAsync(OrderIdCardRequest body) => OrderIdCardsAsync(body, CancellationToken.None);
		public Task<IdCardWithProductsResponse> OrderIdCardsAsync(OrderIdCardRequest body, CancellationToken cancellationToken) => SendAsync<IdCardWithProductsResponse>(HttpMethod.Post, MemberPortalRoutes.OrderIdCards, body, cancellationToken);

		public Task<BradadexResult_paymentInvoiceDto> PaymentInvoiceAsync(string paymentIdentifier, string statementDate, string statementId, string memberId, string invoiceNumber, string paymentOutletType) => PaymentInvoiceAsync(paymentIdentifier, statementDate, statementId, memberId, invoiceNumber, paymentOutletType, CancellationToken.None);
		/// <summary>
		/// Six query values in argument order; each null one is left out, and none becomes a header
		/// because none starts with "x-".
		/// </summary>
		public Task<BradadexResult_paymentInvoiceDto> PaymentInvoiceAsync(string paymentIdentifier, string statementDate, string statementId, string memberId, string invoiceNumber, string paymentOutletType, CancellationToken cancellationToken) => SendAsync<BradadexResult_paymentInvoiceDto>(HttpMethod.Get, MemberPortalRoutes.PaymentInvoice, null, cancellationToken, ("paymentIdentifier", paymentIdentifier), ("statementDate", statementDate), ("statementId", statementId), ("memberId", memberId), ("invoiceNumber", invoiceNumber), ("paymentOutletType", paymentOutletType));

		public Task<ICollection<CategorizedNavigationLinks>> PortalNavigationAsync() => PortalNavigationAsync(CancellationToken.None);
		public Task<ICollection<CategorizedNavigationLinks>> PortalNavigationAsync(CancellationToken cancellationToken) => SendAsync<ICollection<CategorizedNavigationLinks>>(HttpMethod.Get, MemberPortalRoutes.PortalNavigation, null, cancellationToken);

		public Task<BradadexResult_paymentConfirmationDto> PostPaymentAsync(PostPaymentRequest body) => PostPaymentAsync(body, CancellationToken.None);
		/// <summary>
		/// A non-2xx answer throws ApiException, so a returned confirmation always comes from a
		/// success status.
		/// </summary>
		public Task<BradadexResult_paymentConfirmationDto> PostPaymentAsync(PostPaymentRequest body, CancellationToken cancellationToken) => SendAsync<BradadexResult_paymentConfirmationDto>(HttpMethod.Post, MemberPortalRoutes.PostPayment, body, cancellationToken);

		public Task<ICollection<PreventiveCareMember>> PreventiveCareRemindersAsync() => PreventiveCareRemindersAsync(CancellationToken.None);
		public Task<ICollection<PreventiveCareMember>> PreventiveCareRemindersAsync(CancellationToken cancellationToken) => SendAsync<ICollection<PreventiveCareMember>>(HttpMethod.Get, MemberPortalRoutes.PreventiveCareReminders, null, cancellationToken);

		public Task<BradadexResult_getPreventiveCareRemindersResult> GetPreventiveCareRemindersAsync(string languge) => GetPreventiveCareRemindersAsync(languge, CancellationToken.None);
		/// <summary>
		/// The query name "languge" is sent exactly as written, since SendAsync uses argument names
		/// verbatim.
		/// </summary>
		public Task<BradadexResult_getPreventiveCareRemindersResult> GetPreventiveCareRemindersAsync(string languge, CancellationToken cancellationToken) => SendAsync<BradadexResult_getPreventiveCareRemindersResult>(HttpMethod.Get, MemberPortalRoutes.GetPreventiveCareReminders, null, cancellationToken, ("languge", languge));

		public Task<PriorAuthorizationsResponse> PriorAuthorizationsAsync(string memberId, string groupNumber, string referenceId) => PriorAuthorizationsAsync(memberId, groupNumber, referenceId, CancellationToken.None);
		public Task<PriorAuthorizationsResponse> PriorAuthorizationsAsync(string memberId, string groupNumber, string referenceId, CancellationToken cancellationToken) => SendAsync<PriorAuthorizationsResponse>(HttpMethod.Get, MemberPortalRoutes.PriorAuthorizations, null, cancellationToken, ("memberId", memberId), ("groupNumber", groupNumber), ("referenceId", referenceId));

		public Task<ICollection<ProviderModel>> ProvidersAsync(string zipCode, string city, string county, string state, string mileRadius, string language, bool? pcp) => ProvidersAsync(zipCode, city, county, state, mileRadius, language, pcp, CancellationToken.None);
		/// <summary>
		/// pcp is bool?, and Format writes it in lowercase: true gives "pcp=true", not the "True"
		/// that Convert.ToString would produce; null omits pcp.
		/// </summary>
		public Task<ICollection<ProviderModel>> ProvidersAsync(string zipCode, string city, string county, string state, string mileRadius, string language, bool? pcp, CancellationToken cancellationToken) => SendAsync<ICollection<ProviderModel>>(HttpMethod.Get, MemberPortalRoutes.Providers, null, cancellationToken, ("zipCode", zipCode), ("city", city), ("county", county), ("state", state), ("mileRadius", mileRadius), ("language", language), ("pcp", pcp));

		public Task<ICollection<PortalNavigationLink>> QuickLinksAsync() => QuickLinksAsync(CancellationToken.None);
		public Task<ICollection<PortalNavigationLink>> QuickLinksAsync(CancellationToken cancellationToken) => SendAsync<ICollection<PortalNavigationLink>>(HttpMethod.Get, MemberPortalRoutes.QuickLinks, null, cancellationToken);

		public Task Select_PCPAsync(SelectPCPRequest body) => Select_PCPAsync(body, CancellationToken.None);
		/// <summary>
		/// Discards any answer body, like the other methods that return a plain Task.
		/// </summary>
		public Task Select_PCPAsync(SelectPCPRequest body, CancellationToken cancellationToken) => SendAsync<string>(HttpMethod.Post, MemberPortalRoutes.Select_PCP, body, cancellationToken);

		public Task<ICollection<string>> StatesAsync() => StatesAsync(CancellationToken.None);
		public Task<ICollection<string>> StatesAsync(CancellationToken cancellationToken) => SendAsync<ICollection<string>>(HttpMethod.Get, MemberPortalRoutes.States, null, cancellationToken);

		public Task<SubscriberProductInfo> SubscriberInfoAsync() => SubscriberInfoAsync(CancellationToken.None);
		public Task<SubscriberProductInfo> SubscriberInfoAsync(CancellationToken cancellationToken) => SendAsync<SubscriberProductInfo>(HttpMethod.Get, MemberPortalRoutes.SubscriberInfo, null, cancellationToken);

		public Task<bool> UpdateCommercialPreferencesAsync(CommercialMemberPreferenceSelectionBody body) => UpdateCommercialPreferencesAsync(body, CancellationToken.None);
		/// <summary>
		/// Preference updates PUT their body and expect a JSON boolean back;
		/// UpdateTransactionalPreferencesAsync below works the same way on its own route.
		/// </summary>
		public Task<bool> UpdateCommercialPreferencesAsync(CommercialMemberPreferenceSelectionBody body, CancellationToken cancellationToken) => SendAsync<bool>(HttpMethod.Put, MemberPortalRoutes.UpdateCommercialPreferences, body, cancellationToken);

		public Task UpdateOnboardingTaskAsync(OnboardingTaskUpdateRequest body) => UpdateOnboardingTaskAsync(body, CancellationToken.None);
		public Task UpdateOnboardingTaskAsync(OnboardingTaskUpdateRequest body, CancellationToken cancellationToken) => SendAsync<string>(HttpMethod.Put, MemberPortalRoutes.UpdateOnboardingTask, body, cancellationToken);

		public Task<bool> UpdateTransactionalPreferencesAsync(TransactionalMemberPreferenceSelectionBody body) => UpdateTransactionalPreferencesAsync(body, CancellationToken.None);
		public Task<bool> UpdateTransactionalPreferencesAsync(TransactionalMemberPreferenceSelectionBody body, CancellationToken cancellationToken) => SendAsync<bool>(HttpMethod.Put, MemberPortalRoutes.UpdateTransactionalPreferences, body, cancellationToken);

		public Task<UserInfoModel> UserInfoAsync() => UserInfoAsync(CancellationToken.None);
		public Task<UserInfoModel> UserInfoAsync(CancellationToken cancellationToken) => SendAsync<UserInfoModel>(HttpMethod.Get, MemberPortalRoutes.UserInfo, null, cancellationToken);

		public Task<BradadexResult_getWellbeingResult> WellbeingAsync() => WellbeingAsync(CancellationToken.None);
		public Task<BradadexResult_getWellbeingResult> WellbeingAsync(CancellationToken cancellationToken) => SendAsync<BradadexResult_getWellbeingResult>(HttpMethod.Get, MemberPortalRoutes.Wellbeing, null, cancellationToken);

		public Task<BradadexResult_getWellbeingLimitsResult> WellbeingLimitsAsync() => WellbeingLimitsAsync(CancellationToken.None);
		public Task<BradadexResult_getWellbeingLimitsResult> WellbeingLimitsAsync(CancellationToken cancellationToken) => SendAsync<BradadexResult_getWellbeingLimitsResult>(HttpMethod.Get, MemberPortalRoutes.WellbeingLimits, null, cancellationToken);

		public Task<BradadexResult_getWellbeingReimbursementResult> WellbeingReimbursementAsync() => WellbeingReimbursementAsync(CancellationToken.None);
		public Task<BradadexResult_getWellbeingReimbursementResult> WellbeingReimbursementAsync(CancellationToken cancellationToken) => SendAsync<BradadexResult_getWellbeingReimbursementResult>(HttpMethod.Get, MemberPortalRoutes.WellbeingReimbursement, null, cancellationToken);

		public Task<BradadexResult_CreateWellbeingClaimInitialResult> CreateWellbeingClaimAsync(CreateWellbeingClaimRequestDto requestModel) => CreateWellbeingClaimAsync(requestModel, CancellationToken.None);
		public Task<BradadexResult_CreateWellbeingClaimInitialResult> CreateWellbeingClaimAsync(CreateWellbeingClaimRequestDto requestModel, CancellationToken cancellationToken) => SendAsync<BradadexResult_CreateWellbeingClaimInitialResult>(HttpMethod.Post, MemberPortalRoutes.CreateWellbeingClaim, requestModel, cancellationToken);

		public Task<BradadexResult_GetClaimIDResult> GetClaimIdAsync(string statusUrl) => GetClaimIdAsync(statusUrl, CancellationToken.None);
		/// <summary>
		/// statusUrl is escaped as one value, so "a/b?c=1" is sent as "statusUrl=a%2Fb%3Fc%3D1" and
		/// cannot add query parameters of its own.
		/// </summary>
		public Task<BradadexResult_GetClaimIDResult> GetClaimIdAsync(string statusUrl, CancellationToken cancellationToken) => SendAsync<BradadexResult_GetClaimIDResult>(HttpMethod.Get, MemberPortalRoutes.GetClaimId, null, cancellationToken, ("statusUrl", statusUrl));

		public Task<WellnessAlertThruDate> WellnessAlertsThruDateAsync() => WellnessAlertsThruDateAsync(CancellationToken.None);
		public Task<WellnessAlertThruDate> WellnessAlertsThruDateAsync(CancellationToken cancellationToken) => SendAsync<WellnessAlertThruDate>(HttpMethod.Get, MemberPortalRoutes.WellnessAlertsThruDate, null, cancellationToken);

		public Task<BradadexResult_getDocumentsResult> GetDocumentsAsync(int? page, int? count, string orderBy, GetDocumentsRequest body) => GetDocumentsAsync(page, count, orderBy, body, CancellationToken.None);
		/// <summary>
		/// Same GetDocuments route and POST body as the shorter overload, plus page, count and
		/// orderBy in the query: page 2, count 10 and orderBy null give "?page=2&amp;count=10".
		/// </summary>
		public Task<BradadexResult_getDocumentsResult> GetDocumentsAsync(int? page, int? count, string orderBy, GetDocumentsRequest body, CancellationToken cancellationToken) => SendAsync<BradadexResult_getDocumentsResult>(HttpMethod.Post, MemberPortalRoutes.GetDocuments, body, cancellationToken, ("page", page), ("count", count), ("orderBy", orderBy));

		public Task<BradadexResult_boolean> CanSeeDocumentCenterAsync() => CanSeeDocumentCenterAsync(CancellationToken.None);
		public Task<BradadexResult_boolean> CanSeeDocumentCenterAsync(CancellationToken cancellationToken) => SendAsync<BradadexResult_boolean>(HttpMethod.Get, MemberPortalRoutes.CanSeeDocumentCenter, null, cancellationToken);

		public Task<BradadexResult_downloadDocumentResult> DownloadDocumentAsync(DownloadDocumentRequest body) => DownloadDocumentAsync(body, CancellationToken.None);
		public Task<BradadexResult_downloadDocumentResult> DownloadDocumentAsync(DownloadDocumentRequest body, CancellationToken cancellationToken) => SendAsync<BradadexResult_downloadDocumentResult>(HttpMethod.Post, MemberPortalRoutes.DownloadDocument, body, cancellationToken);

		public Task<BradadexResult_getThreadsResult> GetThreadsAsync(string threadFolder, int? page, int? count, string orderBy) => GetThreadsAsync(threadFolder, page, count, orderBy, CancellationToken.None);
		/// <summary>
		/// GET with four optional query values; when all of them are null the URL is just the
		/// route.
		/// </summary>
		public Task<BradadexResult_getThreadsResult> GetThreadsAsync(string threadFolder, int? page, int? count, string orderBy, CancellationToken cancellationToken) => SendAsync<BradadexResult_getThreadsResult>(HttpMethod.Get, MemberPortalRoutes.GetThreads, null, cancellationToken, ("threadFolder", threadFolder), ("page", page), ("count", count), ("orderBy", orderBy));

		public Task UpdateThreadsAsync(string type, UpdateThreadsRequest body) => UpdateThreadsAsync(type, body, CancellationToken.None);
		/// <summary>
		/// Same PUT pattern as UpdateThreadsAsyncMobile, with the body as JSON and type in the
		/// query, but on the UpdateThreads route.
		/// </summary>
		public Task UpdateThreadsAsync(string type, UpdateThreadsRequest body, CancellationToken cancellationToken) => SendAsync<string>(HttpMethod.Put, MemberPortalRoutes.UpdateThreads, body, cancellationToken, ("type", type));

		public Task<BradadexResult_string> CreateThreadAsync(string regardingMemberId, string topic, string body) => CreateThreadAsync(regardingMemberId, topic, body, CancellationToken.None);
		/// <summary>
		/// POST with no content: regardingMemberId, topic and the text named body all travel
		/// escaped in the query string, so long text lengthens the URL.
		/// </summary>
		public Task<BradadexResult_string> CreateThreadAsync(string regardingMemberId, string topic, string body, CancellationToken cancellationToken) => SendAsync<BradadexResult_string>(HttpMethod.Post, MemberPortalRoutes.CreateThreadWithText, null, cancellationToken, ("regardingMemberId", regardingMemberId), ("topic", topic), ("body", body));

		public Task SendMessageAsync(string threadId, string regardingMpi, string body) => SendMessageAsync(threadId, regardingMpi, body, CancellationToken.None);
		/// <summary>
		/// Same pattern as the text form of CreateThreadAsync: a POST without content, every value
		/// in the query, and the answer body discarded.
		/// </summary>
		public Task SendMessageAsync(string threadId, string regardingMpi, string body, CancellationToken cancellationToken) => SendAsync<string>(HttpMethod.Post, MemberPortalRoutes.SendMessageWithText, null, cancellationToken, ("threadId", threadId), ("regardingMpi", regardingMpi), ("body", body));

		public Task<BradadexResult_cvsFindADrugResult> CvsFindADrugAsync(CvsFindADrugRequest body) => CvsFindADrugAsync(body, CancellationToken.None);
		/// <summary>
		/// Each method in this group POSTs its own request type as JSON and deserializes the
		/// matching result type from the response stream.
		/// </summary>
		public Task<BradadexResult_cvsFindADrugResult> CvsFindADrugAsync(CvsFindADrugRequest body, CancellationToken cancellationToken) => SendAsync<BradadexResult_cvsFindADrugResult>(HttpMethod.Post, MemberPortalRoutes.CvsFindADrug, body, cancellationToken);

		public Task<BradadexResult_cvsFindRepresentativeDrugResult> CvsFindRepresentativeDrugAsync(CvsFindRepresentativeDrugRequest body) => CvsFindRepresentativeDrugAsync(body, CancellationToken.None);
		public Task<BradadexResult_cvsFindRepresentativeDrugResult> CvsFindRepresentativeDrugAsync(CvsFindRepresentativeDrugRequest body, CancellationToken cancellationToken) => SendAsync<BradadexResult_cvsFindRepresentativeDrugResult>(HttpMethod.Post, MemberPortalRoutes.CvsFindRepresentativeDrug, body, cancellationToken);

		public Task<BradadexResult_cvsFormularyAltResult> CvsFormularyAltAsync(CvsFormularyAltRequest body) => CvsFormularyAltAsync(body, CancellationToken.None);
		public Task<BradadexResult_cvsFormularyAltResult> CvsFormularyAltAsync(CvsFormularyAltRequest body, CancellationToken cancellationToken) => SendAsync<BradadexResult_cvsFormularyAltResult>(HttpMethod.Post, MemberPortalRoutes.CvsFormularyAlt, body, cancellationToken);

		public Task<BradadexResult_cvsMemberInfoResult> CvsMemberInfoAsync(CvsMemberInfoRequest body) => CvsMemberInfoAsync(body, CancellationToken.None);
		public Task<BradadexResult_cvsMemberInfoResult> CvsMemberInfoAsync(CvsMemberInfoRequest body, CancellationToken cancellationToken) => SendAsync<BradadexResult_cvsMemberInfoResult>(HttpMethod.Post, MemberPortalRoutes.CvsMemberInfo, body, cancellationToken);

		public Task<BradadexResult_cvsPriceADrugResult> CvsPriceADrugAsync(CvsPriceADrugRequest body) => CvsPriceADrugAsync(body, CancellationToken.None);
		public Task<BradadexResult_cvsPriceADrugResult> CvsPriceADrugAsync(CvsPriceADrugRequest body, CancellationToken cancellationToken) => SendAsync<BradadexResult_cvsPriceADrugResult>(HttpMethod.Post, MemberPortalRoutes.CvsPriceADrug, body, cancellationToken);

		public Task<BradadexResult_cvsRetrievePrimaryResult> CvsRetrievePrimaryAsync(CvsRetrievePrimaryRequest body) => CvsRetrievePrimaryAsync(body, CancellationToken.None);
		public Task<BradadexResult_cvsRetrievePrimaryResult> CvsRetrievePrimaryAsync(CvsRetrievePrimaryRequest body, CancellationToken cancellationToken) => SendAsync<BradadexResult_cvsRetrievePrimaryResult>(HttpMethod.Post, MemberPortalRoutes.CvsRetrievePrimary, body, cancellationToken);

		public Task<BradadexResult_cvsSetPrimaryResult> CvsSetPrimaryAsync(CvsSetPrimaryRequest body) => CvsSetPrimaryAsync(body, CancellationToken.None);
		public Task<BradadexResult_cvsSetPrimaryResult> CvsSetPrimaryAsync(CvsSetPrimaryRequest body, CancellationToken cancellationToken) => SendAsync<BradadexResult_cvsSetPrimaryResult>(HttpMethod.Post, MemberPortalRoutes.CvsSetPrimary, body, cancellationToken);

		public Task<BradadexResult_cvsFindPharmacyResult> FindPharmacyAsync(CvsFindPharmacyRequest body) => FindPharmacyAsync(body, CancellationToken.None);
		public Task<BradadexResult_cvsFindPharmacyResult> FindPharmacyAsync(CvsFindPharmacyRequest body, CancellationToken cancellationToken) => SendAsync<BradadexResult_cvsFindPharmacyResult>(HttpMethod.Post, MemberPortalRoutes.FindPharmacy, body, cancellationToken);

		public Task<BradadexResult_portalNavigationResult> PortalNavigationFunctionAsync() => PortalNavigationFunctionAsync(CancellationToken.None);
		public Task<BradadexResult_portalNavigationResult> PortalNavigationFunctionAsync(CancellationToken cancellationToken) => SendAsync<BradadexResult_portalNavigationResult>(HttpMethod.Get, MemberPortalRoutes.PortalNavigationFunction, null, cancellationToken);

		public Task UpdateProfileAndSettingsAsync(UpdateProfileAndSettingsRequest body) => UpdateProfileAndSettingsAsync(body, CancellationToken.None);
		/// <summary>
		/// The token parameter is named cancellation here, but it is passed through to SendAsync
		/// like the others.
		/// </summary>
		public Task UpdateProfileAndSettingsAsync(UpdateProfileAndSettingsRequest body, CancellationToken cancellation) => SendAsync<string>(HttpMethod.Put, MemberPortalRoutes.UpdateProfileAndSettings, body, cancellation);

		public Task<BradadexResult_GetProfileAndSettings> GetProfileAndSettingsAsync() => GetProfileAndSettingsAsync(CancellationToken.None);
		public Task<BradadexResult_GetProfileAndSettings> GetProfileAndSettingsAsync(CancellationToken cancellationToken) => SendAsync<BradadexResult_GetProfileAndSettings>(HttpMethod.Get, MemberPortalRoutes.GetProfileAndSettings, null, cancellationToken);

		public Task<RegisterDeviceResult> RegisterDeviceAsync(RegisterDeviceRequest body) => RegisterDeviceAsync(body, CancellationToken.None);
		public Task<RegisterDeviceResult> RegisterDeviceAsync(RegisterDeviceRequest body, CancellationToken cancellationToken) => SendAsync<RegisterDeviceResult>(HttpMethod.Post, MemberPortalRoutes.RegisterDevice, body, cancellationToken);

		/// <summary>
		/// Only method with a single overload: the optional token defaults to
		/// default(CancellationToken), which is the same uncancelable token the other pairs
		/// forward.
		/// </summary>
		public Task<BradadexResult_planBenefitsResult> GetPlanBenefitsAsync(CancellationToken cancellationToken = default(CancellationToken)) => SendAsync<BradadexResult_planBenefitsResult>(HttpMethod.Get, MemberPortalRoutes.GetPlanBenefits, null, cancellationToken);

		public Task<BradadexResult_getBalanceResult> GetBalanceAsync() => GetBalanceAsync(CancellationToken.None);
		public Task<BradadexResult_getBalanceResult> GetBalanceAsync(CancellationToken cancellationToken) => SendAsync<BradadexResult_getBalanceResult>(HttpMethod.Get, MemberPortalRoutes.GetBalance, null, cancellationToken);

		public Task<BradadexResult_getTransactionResult> GetTransactionsAsync(GetTransactionsRequest body) => GetTransactionsAsync(body, CancellationToken.None);
		public Task<BradadexResult_getTransactionResult> GetTransactionsAsync(GetTransactionsRequest body, CancellationToken cancellationToken) => SendAsync<BradadexResult_getTransactionResult>(HttpMethod.Post, MemberPortalRoutes.GetTransactions, body, cancellationToken);

		/// <summary>
		/// Runs the one request behind every public method. Arguments are split into query pairs
		/// and headers, and the URL and request are built and offered to ConfigRequest. The request
		/// is sent with headers-first completion, and the status then decides between returning a
		/// streaming FileResponse, raising an unauthorized event and throwing, or deserializing
		/// into T. The request is always disposed, and the response is disposed on every path
		/// except the successful file one.
		/// </summary>
		private async Task<T> SendAsync<T>(HttpMethod method, string route, object body, CancellationToken cancellationToken, params (string Name, object Value)[] arguments)
		{
			// Null values are removed first, so an omitted optional parameter never appears as a
			// query pair or a header; empty strings are kept and sent as empty values.
			var given = arguments.Where(a => a.Value != null).ToList();
			// Names starting with "x-" are left for headers, and the rest are joined with '&' in
			// argument order. Only values are escaped, names go in verbatim: ("page", 2) and
			// ("orderBy", "date desc") give "page=2&orderBy=date%20desc".
			var query = string.Join("&", given.Where(a => !a.Name.StartsWith("x-")).Select(a => a.Name + "=" + Uri.EscapeDataString(Format(a.Value))));
			// The '?' is added only when at least one pair remains, so a call whose values are all
			// null ends at the route.
			var url = (BaseUrl ?? "").TrimEnd('/') + "/" + route + (query.Length > 0 ? "?" + query : "");

			// Disposing the request at the end of the method also disposes its StringContent; only
			// in the FileResponse case does the response outlive this scope.
			using var request = new HttpRequestMessage(method, url);
			// Header values go through the same Format as query values, so a bool becomes
			// lowercase; Headers.Add validates the name and value and throws before anything is
			// sent if either is malformed.
			foreach (var header in given.Where(a => a.Name.StartsWith("x-")))
				request.Headers.Add(header.Name, Format(header.Value));
			// For a null body no content object is attached at all, so GETs and the text-in-query
			// POSTs send no Content-Type.
			if (body != null)
				request.Content = new StringContent(JsonConvert.SerializeObject(body), Encoding.UTF8, "application/json");
			// Accept is chosen by T alone: application/octet-stream only for FileResponse, and
			// application/json for every other result, including string and bool.
			request.Headers.Accept.Add(new MediaTypeWithQualityHeaderValue(typeof(T) == typeof(FileResponse) ? "application/octet-stream" : "application/json"));
			// Raised after headers, content and Accept are in place and before sending, so a
			// handler sees the final URL and can add headers such as authorization; it runs
			// synchronously, and an exception from it ends the call before any network traffic.
			ConfigRequest?.Invoke(this, new PrepareHttpRequestArgs { Request = request, Url = url, HttpClient = _httpClient });

			// ResponseHeadersRead completes once the headers arrive, leaving the body unread,
			// which is what lets FileResponse stream it; every other path reads or disposes the
			// body below.
			var response = await _httpClient.SendAsync(request, HttpCompletionOption.ResponseHeadersRead, cancellationToken).ConfigureAwait(false);
			// Kept as an int for the file result, the warning log and both ApiException forms.
			var status = (int)response.StatusCode;
			// A file answer keeps the response open: the FileResponse owns it and its stream.
			if (typeof(T) == typeof(FileResponse) && response.IsSuccessStatusCode)
				return (T)(object)new FileResponse(status, await response.Content.ReadAsStreamAsync(cancellationToken).ConfigureAwait(false), response);

			// Every non-file path, and a file request that failed, ends here, so the response is
			// disposed whether the method returns or throws.
			using (response)
			{
				// Stays null unless the body is read as text, which is why a failure on the stream
				// path reports no response text.
				string text = null;
				if (!response.IsSuccessStatusCode)
				{
					// The whole failure body is read so that it can be matched against the
					// subscription-key message and carried in the exception.
					text = await response.Content.ReadAsStringAsync(cancellationToken).ConfigureAwait(false);
					// Only a 401 raises an event, and the body text picks which one; a handler
					// that throws replaces the ApiException that would follow.
					if (response.StatusCode == HttpStatusCode.Unauthorized)
						(text.Contains(InvalidSubscriptionKeyMessage, StringComparison.OrdinalIgnoreCase) ? InvalidSubscriptionKeyUsed : UnauthorizedApiResponse)?.Invoke(this, EventArgs.Empty);
					// Logs only method, route and status; query values, headers and the body are
					// never written here.
					_logger?.LogWarning("{Method} {Route} answered {StatusCode}", method, route, status);
					// Thrown for every non-2xx status, carrying the status and the raw body text.
					throw new ApiException($"The HTTP status code of the response was not expected ({status}).", status, text);
				}

				try
				{
					// Text path: always taken for string results, and for other types only when
					// ReadResponseAsString is set.
					if (ReadResponseAsString || typeof(T) == typeof(string))
					{
						// Kept in text so that a JSON failure below can include it in the
						// ApiException.
						text = await response.Content.ReadAsStringAsync(cancellationToken).ConfigureAwait(false);
						// Plain text (not a JSON string) is the answer itself.
						if (typeof(T) == typeof(string) && !text.TrimStart().StartsWith('"'))
							return (T)(object)text;
						// Reached for quoted strings, which deserialize to their content, and for
						// every non-string T under ReadResponseAsString; a quoted body that is not
						// valid JSON raises JsonException, which is wrapped below.
						return JsonConvert.DeserializeObject<T>(text);
					}
					// Stream path: deserializes while reading without buffering the whole body,
					// and disposing the JsonTextReader also closes the StreamReader and the
					// response stream.
					using var reader = new JsonTextReader(new StreamReader(await response.Content.ReadAsStreamAsync(cancellationToken).ConfigureAwait(false)));
					// CreateDefault uses the same global JsonConvert.DefaultSettings as
					// SerializeObject does for request bodies, so both directions share one
					// configuration.
					return JsonSerializer.CreateDefault().Deserialize<T>(reader);
				}
				catch (JsonException e)
				{
					// Only JSON errors are wrapped here, with status, any text read and the
					// original exception; cancellation and I/O failures propagate as they were
					// thrown.
					throw new ApiException($"Could not deserialize the response body as {typeof(T).Name}.", status, text, e);
				}
			}
		}

		/// <summary>
		/// Bools become lowercase "true" or "false"; everything else goes through Convert.ToString
		/// with the invariant culture, so a double 1234.5 is always "1234.5" whatever the device
		/// culture.
		/// </summary>
		private static string Format(object value) => value is bool b ? (b ? "true" : "false") : Convert.ToString(value, CultureInfo.InvariantCulture);
	}
}
