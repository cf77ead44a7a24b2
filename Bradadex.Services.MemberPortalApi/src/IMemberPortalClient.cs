/*
 * Declares the asynchronous contract that a member-portal client must implement: two read-write
 * properties, two events, and a long run of operations whose requests and results come from
 * Bradadex.Member.Mobile.Abstractions.MemberPortalModels. The exceptions are FileResponse, which
 * is written without a namespace and so resolves from Bradadex.Services.MemberPortalApi or an
 * enclosing namespace, and a few plain string, bool and ICollection results. Every operation
 * except GetPlanBenefitsAsync comes as a pair, where the second overload adds a CancellationToken.
 * Methods typed as plain Task give the caller only completion or failure, never a payload. Callers
 * depend only on this interface, so the implementing class, or a test double, can be swapped
 * without touching them.
 */
namespace Bradadex.Services.MemberPortalApi
{
    /// <summary>
    /// An implementing class must provide every member below, including both overloads of each
    /// pair; leaving out the token-free overload is a compile error even if the class never calls
    /// it. Explicit interface implementation is allowed, in which case the members are reachable
    /// only through an IMemberPortalClient reference.
    /// </summary>
    public interface IMemberPortalClient
    {
        /// <summary>
        /// The setter is part of the contract, so any code holding only the interface can replace
        /// the value. The contract does not say whether a new value is checked, or when it takes
        /// effect for requests already started.
        /// </summary>
        string BaseUrl { get; set; }

        /// <summary>
        /// A plain read-write bool with no declared default; how true or false changes response
        /// handling is left to the implementing class.
        /// </summary>
        bool ReadResponseAsString { get; set; }

        /// <summary>
        /// Both events use the non-generic System.EventHandler, so handlers get only the sender and
        /// an EventArgs and learn nothing about the failed request. A .NET event keeps a reference
        /// to each subscribed handler, so a subscriber on a long-lived client stays reachable until
        /// it removes itself with -=.
        /// </summary>
        event System.EventHandler InvalidSubscriptionKeyUsed;

        /// <summary>
        /// Shares its delegate type with InvalidSubscriptionKeyUsed. One method subscribed to both
        /// cannot tell from its arguments which event fired, so separate handlers are needed when
        /// the reaction differs.
        /// </summary>
        event System.EventHandler UnauthorizedApiResponse;

        /// <summary>
        /// The first overload of each pair takes no token, so such a call cannot be cancelled from
        /// outside; callers that may need to abandon a request should use the token overload. The
        /// contract does not say whether the shorter overload forwards to the longer one with
        /// CancellationToken.None.
        /// </summary>
        System.Threading.Tasks.Task<Bradadex.Member.Mobile.Abstractions.MemberPortalModels.BradadexResult_archiveThreadsResult> ArchiveMessageThreadAsync(Bradadex.Member.Mobile.Abstractions.MemberPortalModels.ArchiveThreadMessageBody body);

        System.Threading.Tasks.Task<Bradadex.Member.Mobile.Abstractions.MemberPortalModels.BradadexResult_archiveThreadsResult> ArchiveMessageThreadAsync(Bradadex.Member.Mobile.Abstractions.MemberPortalModels.ArchiveThreadMessageBody body, System.Threading.CancellationToken cancellationToken);

        /// <summary>
        /// Takes a single string identifier, while GetPaymentHistoryAsync and
        /// GetPaymentBalanceHistoryAsync further down add a count and a countType. The result types
        /// differ too, so history from this call cannot be handled by the same code as those.
        /// </summary>
        System.Threading.Tasks.Task<Bradadex.Member.Mobile.Abstractions.MemberPortalModels.BradadexResult_billingHistory> BillingHistoryAsync(string paymentIdentifier);

        System.Threading.Tasks.Task<Bradadex.Member.Mobile.Abstractions.MemberPortalModels.BradadexResult_billingHistory> BillingHistoryAsync(string paymentIdentifier, System.Threading.CancellationToken cancellationToken);

        /// <summary>
        /// Passing a CreateMessageThreadBody selects this overload. A call with three strings binds
        /// to the overload near the end of the interface, and the two return different wrapper
        /// types.
        /// </summary>
        System.Threading.Tasks.Task<Bradadex.Member.Mobile.Abstractions.MemberPortalModels.BradadexResult_CreateThreadResult> CreateThreadAsync(Bradadex.Member.Mobile.Abstractions.MemberPortalModels.CreateMessageThreadBody body);

        System.Threading.Tasks.Task<Bradadex.Member.Mobile.Abstractions.MemberPortalModels.BradadexResult_CreateThreadResult> CreateThreadAsync(Bradadex.Member.Mobile.Abstractions.MemberPortalModels.CreateMessageThreadBody body, System.Threading.CancellationToken cancellationToken);

        /// <summary>
        /// The outcome is a bare bool. The signature does not say whether a rejected update yields
        /// false or a faulted task, so callers that need to tell them apart must handle both.
        /// </summary>
        System.Threading.Tasks.Task<bool> EmailUpdateAsync(Bradadex.Member.Mobile.Abstractions.MemberPortalModels.EmailModel email);

        System.Threading.Tasks.Task<bool> EmailUpdateAsync(Bradadex.Member.Mobile.Abstractions.MemberPortalModels.EmailModel email, System.Threading.CancellationToken cancellationToken);

        /// <summary>
        /// Here, in GetInboxThreadsAsync, in the GetMessagesRequest overloads and in
        /// GetThreadsAsync, the result is BradadexResult_getThreadsResult, so one piece of consumer
        /// code can render any of these thread lists.
        /// </summary>
        System.Threading.Tasks.Task<Bradadex.Member.Mobile.Abstractions.MemberPortalModels.BradadexResult_getThreadsResult> GetArchiveThreadsAsync();

        System.Threading.Tasks.Task<Bradadex.Member.Mobile.Abstractions.MemberPortalModels.BradadexResult_getThreadsResult> GetArchiveThreadsAsync(System.Threading.CancellationToken cancellationToken);

        /// <summary>
        /// This overload sends only the request body. The overload taking page, count and orderBy
        /// returns the same result type, so switching to paging changes only the arguments, not the
        /// handling of the result.
        /// </summary>
        System.Threading.Tasks.Task<Bradadex.Member.Mobile.Abstractions.MemberPortalModels.BradadexResult_getDocumentsResult> GetDocumentsAsync(Bradadex.Member.Mobile.Abstractions.MemberPortalModels.GetDocumentsRequest body);

        System.Threading.Tasks.Task<Bradadex.Member.Mobile.Abstractions.MemberPortalModels.BradadexResult_getDocumentsResult> GetDocumentsAsync(Bradadex.Member.Mobile.Abstractions.MemberPortalModels.GetDocumentsRequest body, System.Threading.CancellationToken cancellationToken);

        /// <summary>
        /// Three overloads share this name: no arguments, a CancellationToken, and a
        /// GetMessagesRequest, each with a token variant. Overload resolution picks by the static
        /// type of the argument, so a CancellationToken always lands on the parameterless request
        /// form.
        /// </summary>
        System.Threading.Tasks.Task<Bradadex.Member.Mobile.Abstractions.MemberPortalModels.BradadexResult_getThreadsResult> GetInboxThreadsAsync();

        System.Threading.Tasks.Task<Bradadex.Member.Mobile.Abstractions.MemberPortalModels.BradadexResult_getThreadsResult> GetInboxThreadsAsync(System.Threading.CancellationToken cancellationToken);

        /// <summary>
        /// Unlike its neighbours this name has no Async suffix, but it still returns a Task and
        /// must be awaited like the rest. The thread id is a plain string, so the type system does
        /// not check its format.
        /// </summary>
        System.Threading.Tasks.Task<Bradadex.Member.Mobile.Abstractions.MemberPortalModels.BradadexResult_getThreadMessagesResult> GetMessagesByThread(string threadId);

        System.Threading.Tasks.Task<Bradadex.Member.Mobile.Abstractions.MemberPortalModels.BradadexResult_getThreadMessagesResult> GetMessagesByThread(string threadId, System.Threading.CancellationToken cancellationToken);

        /// <summary>
        /// Takes the same string cardRequested as MedicalIdCardAsync but returns a single
        /// MemberIdCardsResponse rather than a collection of IdCardWithProducts. Moving between the
        /// two changes how the result is read.
        /// </summary>
        System.Threading.Tasks.Task<Bradadex.Member.Mobile.Abstractions.MemberPortalModels.MemberIdCardsResponse> MedicalIdCardsV3Async(string cardRequested);

        System.Threading.Tasks.Task<Bradadex.Member.Mobile.Abstractions.MemberPortalModels.MemberIdCardsResponse> MedicalIdCardsV3Async(string cardRequested, System.Threading.CancellationToken cancellationToken);

        /// <summary>
        /// Returns a plain Task, so a completed task is the only success signal; the signature
        /// exposes no id or echo of the sent message.
        /// </summary>
        System.Threading.Tasks.Task SendMessageAsync(Bradadex.Member.Mobile.Abstractions.MemberPortalModels.ReplyMessageBody body);

        System.Threading.Tasks.Task SendMessageAsync(Bradadex.Member.Mobile.Abstractions.MemberPortalModels.ReplyMessageBody body, System.Threading.CancellationToken cancellationToken);

        /// <summary>
        /// Has exactly the same parameter list and Task return as UpdateThreadsAsync near the end.
        /// Only the method name decides which operation runs, and a typo between the two still
        /// compiles.
        /// </summary>
        System.Threading.Tasks.Task UpdateThreadsAsyncMobile(string type, Bradadex.Member.Mobile.Abstractions.MemberPortalModels.UpdateThreadsRequest body);

        System.Threading.Tasks.Task UpdateThreadsAsyncMobile(string type, Bradadex.Member.Mobile.Abstractions.MemberPortalModels.UpdateThreadsRequest body, System.Threading.CancellationToken cancellationToken);

        /// <summary>
        /// Takes a GetMessagesRequest, unlike the parameterless GetInboxThreadsAsync above, and
        /// returns the same wrapper.
        /// </summary>
        System.Threading.Tasks.Task<Bradadex.Member.Mobile.Abstractions.MemberPortalModels.BradadexResult_getThreadsResult> GetInboxThreadsAsync(Bradadex.Member.Mobile.Abstractions.MemberPortalModels.GetMessagesRequest request);

        System.Threading.Tasks.Task<Bradadex.Member.Mobile.Abstractions.MemberPortalModels.BradadexResult_getThreadsResult> GetInboxThreadsAsync(Bradadex.Member.Mobile.Abstractions.MemberPortalModels.GetMessagesRequest request, System.Threading.CancellationToken cancellationToken);

        /// <summary>
        /// Mirrors the GetInboxThreadsAsync request overload for the archive list, with the same
        /// request and result types, so one call site can serve both folders by switching the
        /// method.
        /// </summary>
        System.Threading.Tasks.Task<Bradadex.Member.Mobile.Abstractions.MemberPortalModels.BradadexResult_getThreadsResult> GetArchiveThreadsAsync(Bradadex.Member.Mobile.Abstractions.MemberPortalModels.GetMessagesRequest request);

        System.Threading.Tasks.Task<Bradadex.Member.Mobile.Abstractions.MemberPortalModels.BradadexResult_getThreadsResult> GetArchiveThreadsAsync(Bradadex.Member.Mobile.Abstractions.MemberPortalModels.GetMessagesRequest request, System.Threading.CancellationToken cancellationToken);

        /// <summary>
        /// AddressUpdateAsync and AddressUpdateV2Async take the same UpdateAddressDetails and both
        /// return a bool. A caller moving between them changes only the name, and the compiler
        /// cannot flag a call to the wrong one.
        /// </summary>
        System.Threading.Tasks.Task<bool> AddressUpdateAsync(Bradadex.Member.Mobile.Abstractions.MemberPortalModels.UpdateAddressDetails body);

        System.Threading.Tasks.Task<bool> AddressUpdateAsync(Bradadex.Member.Mobile.Abstractions.MemberPortalModels.UpdateAddressDetails body, System.Threading.CancellationToken cancellationToken);

        System.Threading.Tasks.Task<bool> AddressUpdateV2Async(Bradadex.Member.Mobile.Abstractions.MemberPortalModels.UpdateAddressDetails body);

        System.Threading.Tasks.Task<bool> AddressUpdateV2Async(Bradadex.Member.Mobile.Abstractions.MemberPortalModels.UpdateAddressDetails body, System.Threading.CancellationToken cancellationToken);

        /// <summary>
        /// A parameterless read; the contract sets no order relative to other calls, so it may be
        /// issued at any point after construction.
        /// </summary>
        System.Threading.Tasks.Task<Bradadex.Member.Mobile.Abstractions.MemberPortalModels.AnalyticsResponse> AnalyticsAsync();

        System.Threading.Tasks.Task<Bradadex.Member.Mobile.Abstractions.MemberPortalModels.AnalyticsResponse> AnalyticsAsync(System.Threading.CancellationToken cancellationToken);

        /// <summary>
        /// Takes no input and returns only a bool. Its relation to GetPlanInfoAsync, which returns
        /// a collection of PlanInfoMinified, is not expressed in the contract.
        /// </summary>
        System.Threading.Tasks.Task<bool> CheckPlanInfoAsync();

        System.Threading.Tasks.Task<bool> CheckPlanInfoAsync(System.Threading.CancellationToken cancellationToken);

        /// <summary>
        /// Takes the same state and stateCode pair as CountiesAsync. Both arguments are strings, so
        /// swapping them compiles; this overload returns plain strings, while CountiesAsync returns
        /// CountyModel objects.
        /// </summary>
        System.Threading.Tasks.Task<System.Collections.Generic.ICollection<string>> CitiesAsync(string state, string stateCode);

        System.Threading.Tasks.Task<System.Collections.Generic.ICollection<string>> CitiesAsync(string state, string stateCode, System.Threading.CancellationToken cancellationToken);

        /// <summary>
        /// Only a V2 form of this read appears in the contract. It returns a
        /// CommunicationPreferencesResponse, and changes go through
        /// UpdateCommercialPreferencesAsync and UpdateTransactionalPreferencesAsync, which each
        /// take their own body type.
        /// </summary>
        System.Threading.Tasks.Task<Bradadex.Member.Mobile.Abstractions.MemberPortalModels.CommunicationPreferencesResponse> CommunicationPreferencesV2Async();

        System.Threading.Tasks.Task<Bradadex.Member.Mobile.Abstractions.MemberPortalModels.CommunicationPreferencesResponse> CommunicationPreferencesV2Async(System.Threading.CancellationToken cancellationToken);

        /// <summary>
        /// Like ContactNurseAsync, it submits a request object and returns a plain Task, so the
        /// caller gets no reference or confirmation value back.
        /// </summary>
        System.Threading.Tasks.Task ContactCustomerCareAsync(Bradadex.Member.Mobile.Abstractions.MemberPortalModels.CustomerCareFormRequest body);

        System.Threading.Tasks.Task ContactCustomerCareAsync(Bradadex.Member.Mobile.Abstractions.MemberPortalModels.CustomerCareFormRequest body, System.Threading.CancellationToken cancellationToken);

        /// <summary>
        /// ContactInformationAsync, CustomerCareInformationAsync and CustomerCarePhoneNumberAsync
        /// are all parameterless reads with distinct result types, so none of them can stand in for
        /// another without changing the consumer.
        /// </summary>
        System.Threading.Tasks.Task<Bradadex.Member.Mobile.Abstractions.MemberPortalModels.ContactInfo> ContactInformationAsync();

        System.Threading.Tasks.Task<Bradadex.Member.Mobile.Abstractions.MemberPortalModels.ContactInfo> ContactInformationAsync(System.Threading.CancellationToken cancellationToken);

        System.Threading.Tasks.Task ContactNurseAsync(Bradadex.Member.Mobile.Abstractions.MemberPortalModels.ContactNurseInfo body);

        System.Threading.Tasks.Task ContactNurseAsync(Bradadex.Member.Mobile.Abstractions.MemberPortalModels.ContactNurseInfo body, System.Threading.CancellationToken cancellationToken);

        /// <summary>
        /// Unlike CitiesAsync above, the elements are CountyModel objects, so code that lists both
        /// must map counties separately from city strings.
        /// </summary>
        System.Threading.Tasks.Task<System.Collections.Generic.ICollection<Bradadex.Member.Mobile.Abstractions.MemberPortalModels.CountyModel>> CountiesAsync(string state, string stateCode);

        System.Threading.Tasks.Task<System.Collections.Generic.ICollection<Bradadex.Member.Mobile.Abstractions.MemberPortalModels.CountyModel>> CountiesAsync(string state, string stateCode, System.Threading.CancellationToken cancellationToken);

        System.Threading.Tasks.Task<Bradadex.Member.Mobile.Abstractions.MemberPortalModels.CustomerCareInfo> CustomerCareInformationAsync();

        System.Threading.Tasks.Task<Bradadex.Member.Mobile.Abstractions.MemberPortalModels.CustomerCareInfo> CustomerCareInformationAsync(System.Threading.CancellationToken cancellationToken);

        System.Threading.Tasks.Task<Bradadex.Member.Mobile.Abstractions.MemberPortalModels.CustomerCarePhoneNumber> CustomerCarePhoneNumberAsync();

        System.Threading.Tasks.Task<Bradadex.Member.Mobile.Abstractions.MemberPortalModels.CustomerCarePhoneNumber> CustomerCarePhoneNumberAsync(System.Threading.CancellationToken cancellationToken);

        /// <summary>
        /// Returns a plain collection of FamilyInfoModel, while GetFamilyAsync and
        /// GetFamilyMemberListAsync return BradadexResult wrappers. The three family reads are
        /// therefore not interchangeable at the call site.
        /// </summary>
        System.Threading.Tasks.Task<System.Collections.Generic.ICollection<Bradadex.Member.Mobile.Abstractions.MemberPortalModels.FamilyInfoModel>> Family_PCP_InfoAsync();

        System.Threading.Tasks.Task<System.Collections.Generic.ICollection<Bradadex.Member.Mobile.Abstractions.MemberPortalModels.FamilyInfoModel>> Family_PCP_InfoAsync(System.Threading.CancellationToken cancellationToken);

        /// <summary>
        /// Returns a BradadexResult wrapper, while StatesAsync returns a bare ICollection of
        /// strings. Code that fills a state picker must read whichever shape matches the method it
        /// calls.
        /// </summary>
        System.Threading.Tasks.Task<Bradadex.Member.Mobile.Abstractions.MemberPortalModels.BradadexResult_getAddressStatesResult> GetAddressStatesAsync();

        System.Threading.Tasks.Task<Bradadex.Member.Mobile.Abstractions.MemberPortalModels.BradadexResult_getAddressStatesResult> GetAddressStatesAsync(System.Threading.CancellationToken cancellationToken);

        /// <summary>
        /// A parameterless read returning AvailableFeatures; the contract sets no order, so it can
        /// be called before or after any other operation.
        /// </summary>
        System.Threading.Tasks.Task<Bradadex.Member.Mobile.Abstractions.MemberPortalModels.AvailableFeatures> GetAvailableFeaturesAsync();

        System.Threading.Tasks.Task<Bradadex.Member.Mobile.Abstractions.MemberPortalModels.AvailableFeatures> GetAvailableFeaturesAsync(System.Threading.CancellationToken cancellationToken);

        /// <summary>
        /// GetDeductibleLimitsAsync and GetDeductibleLimitsFromApiAsync have identical parameters
        /// and identical ICollection&lt;DeductiblesAndLimitsResponse&gt; results. The signatures
        /// give no way to tell them apart, so the choice rests on the method name alone.
        /// </summary>
        System.Threading.Tasks.Task<System.Collections.Generic.ICollection<Bradadex.Member.Mobile.Abstractions.MemberPortalModels.DeductiblesAndLimitsResponse>> GetDeductibleLimitsAsync();

        System.Threading.Tasks.Task<System.Collections.Generic.ICollection<Bradadex.Member.Mobile.Abstractions.MemberPortalModels.DeductiblesAndLimitsResponse>> GetDeductibleLimitsAsync(System.Threading.CancellationToken cancellationToken);

        System.Threading.Tasks.Task<System.Collections.Generic.ICollection<Bradadex.Member.Mobile.Abstractions.MemberPortalModels.DeductiblesAndLimitsResponse>> GetDeductibleLimitsFromApiAsync();

        System.Threading.Tasks.Task<System.Collections.Generic.ICollection<Bradadex.Member.Mobile.Abstractions.MemberPortalModels.DeductiblesAndLimitsResponse>> GetDeductibleLimitsFromApiAsync(System.Threading.CancellationToken cancellationToken);

        /// <summary>
        /// Returns a single BradadexResult_deductiblesLimitsDashboardResult wrapper, unlike the two
        /// GetDeductibleLimits methods, which return a collection.
        /// </summary>
        System.Threading.Tasks.Task<Bradadex.Member.Mobile.Abstractions.MemberPortalModels.BradadexResult_deductiblesLimitsDashboardResult> DeductiblesLimitsDashboardAsync();

        System.Threading.Tasks.Task<Bradadex.Member.Mobile.Abstractions.MemberPortalModels.BradadexResult_deductiblesLimitsDashboardResult> DeductiblesLimitsDashboardAsync(System.Threading.CancellationToken cancellationToken);

        /// <summary>
        /// GetFamilyAsync and GetFamilyMemberListAsync are both parameterless and return different
        /// wrappers, BradadexResult_family and BradadexResult_familyMemberList.
        /// </summary>
        System.Threading.Tasks.Task<Bradadex.Member.Mobile.Abstractions.MemberPortalModels.BradadexResult_family> GetFamilyAsync();

        System.Threading.Tasks.Task<Bradadex.Member.Mobile.Abstractions.MemberPortalModels.BradadexResult_family> GetFamilyAsync(System.Threading.CancellationToken cancellationToken);

        System.Threading.Tasks.Task<Bradadex.Member.Mobile.Abstractions.MemberPortalModels.BradadexResult_familyMemberList> GetFamilyMemberListAsync();

        System.Threading.Tasks.Task<Bradadex.Member.Mobile.Abstractions.MemberPortalModels.BradadexResult_familyMemberList> GetFamilyMemberListAsync(System.Threading.CancellationToken cancellationToken);

        /// <summary>
        /// ID cards come back in several shapes: one IdCardResponse here, a collection of
        /// IdCardWithProducts from GetIdCardsWithProductsAsync, a FileResponse from IdCardPdfAsync
        /// and an IdCardPngResult from IdCardPngAsync.
        /// </summary>
        System.Threading.Tasks.Task<Bradadex.Member.Mobile.Abstractions.MemberPortalModels.IdCardResponse> GetIdCardAsync();

        System.Threading.Tasks.Task<Bradadex.Member.Mobile.Abstractions.MemberPortalModels.IdCardResponse> GetIdCardAsync(System.Threading.CancellationToken cancellationToken);

        System.Threading.Tasks.Task<System.Collections.Generic.ICollection<Bradadex.Member.Mobile.Abstractions.MemberPortalModels.IdCardWithProducts>> GetIdCardsWithProductsAsync();

        System.Threading.Tasks.Task<System.Collections.Generic.ICollection<Bradadex.Member.Mobile.Abstractions.MemberPortalModels.IdCardWithProducts>> GetIdCardsWithProductsAsync(System.Threading.CancellationToken cancellationToken);

        /// <summary>
        /// Takes the same productId string as GetMemberMedicalLinksAsync, but returns a
        /// FileResponse rather than a GetMemberGuideResponse.
        /// </summary>
        System.Threading.Tasks.Task<FileResponse> GetMemberMedicalGuideAsync(string productId);

        System.Threading.Tasks.Task<FileResponse> GetMemberMedicalGuideAsync(string productId, System.Threading.CancellationToken cancellationToken);

        System.Threading.Tasks.Task<Bradadex.Member.Mobile.Abstractions.MemberPortalModels.GetMemberGuideResponse> GetMemberMedicalLinksAsync(string productId);

        System.Threading.Tasks.Task<Bradadex.Member.Mobile.Abstractions.MemberPortalModels.GetMemberGuideResponse> GetMemberMedicalLinksAsync(string productId, System.Threading.CancellationToken cancellationToken);

        /// <summary>
        /// Both ids are strings, so passing them in the wrong order still compiles. The member id
        /// comes first and the group id second.
        /// </summary>
        System.Threading.Tasks.Task<Bradadex.Member.Mobile.Abstractions.MemberPortalModels.MemberMpi> GetMpiAsync(string requestedMemberId, string requestedGroupId);

        System.Threading.Tasks.Task<Bradadex.Member.Mobile.Abstractions.MemberPortalModels.MemberMpi> GetMpiAsync(string requestedMemberId, string requestedGroupId, System.Threading.CancellationToken cancellationToken);

        /// <summary>
        /// Has the same parameter list as GetPaymentHistoryAsync. The count is an int?, so null is
        /// accepted by the type, and countType is a free string; what either value means is not
        /// fixed here.
        /// </summary>
        System.Threading.Tasks.Task<Bradadex.Member.Mobile.Abstractions.MemberPortalModels.BradadexResult_getPaymentBalanceHistoryResult> GetPaymentBalanceHistoryAsync(string identifier, int? count, string countType);

        System.Threading.Tasks.Task<Bradadex.Member.Mobile.Abstractions.MemberPortalModels.BradadexResult_getPaymentBalanceHistoryResult> GetPaymentBalanceHistoryAsync(string identifier, int? count, string countType, System.Threading.CancellationToken cancellationToken);

        /// <summary>
        /// Same parameters as GetPaymentBalanceHistoryAsync but a different result type, so the two
        /// histories need separate handling even when called with the same identifier, count and
        /// countType.
        /// </summary>
        System.Threading.Tasks.Task<Bradadex.Member.Mobile.Abstractions.MemberPortalModels.BradadexResult_getPaymentHistoryResult> GetPaymentHistoryAsync(string identifier, int? count, string countType);

        System.Threading.Tasks.Task<Bradadex.Member.Mobile.Abstractions.MemberPortalModels.BradadexResult_getPaymentHistoryResult> GetPaymentHistoryAsync(string identifier, int? count, string countType, System.Threading.CancellationToken cancellationToken);

        /// <summary>
        /// Shares BradadexResult_downloadDocumentResult with DownloadDocumentAsync, so both paths
        /// can be handled by the same consumer code.
        /// </summary>
        System.Threading.Tasks.Task<Bradadex.Member.Mobile.Abstractions.MemberPortalModels.BradadexResult_downloadDocumentResult> GetPaymentInvoiceAsync(string invoiceNumber);

        /// <summary>
        /// Differs from PaymentInvoiceAsync further down, which takes six strings and returns
        /// BradadexResult_paymentInvoiceDto. This method takes only the invoice number.
        /// </summary>
        System.Threading.Tasks.Task<Bradadex.Member.Mobile.Abstractions.MemberPortalModels.BradadexResult_downloadDocumentResult> GetPaymentInvoiceAsync(string invoiceNumber, System.Threading.CancellationToken cancellationToken);

        System.Threading.Tasks.Task<Bradadex.Member.Mobile.Abstractions.MemberPortalModels.BradadexResult_getPaymentStatementsResult> GetPaymentStatementsAsync();

        System.Threading.Tasks.Task<Bradadex.Member.Mobile.Abstractions.MemberPortalModels.BradadexResult_getPaymentStatementsResult> GetPaymentStatementsAsync(System.Threading.CancellationToken cancellationToken);

        /// <summary>
        /// V3 has its own result type, BradadexResult_getPaymentStatementsResultV3. It cannot stand
        /// in for GetPaymentStatementsAsync without changing the consumer.
        /// </summary>
        System.Threading.Tasks.Task<Bradadex.Member.Mobile.Abstractions.MemberPortalModels.BradadexResult_getPaymentStatementsResultV3> GetPaymentStatementsV3Async();

        System.Threading.Tasks.Task<Bradadex.Member.Mobile.Abstractions.MemberPortalModels.BradadexResult_getPaymentStatementsResultV3> GetPaymentStatementsV3Async(System.Threading.CancellationToken cancellationToken);

        /// <summary>
        /// A parameterless read returning a collection of PlanInfoMinified. The ICollection type
        /// exposes Add and Remove, but the signature does not say whether the returned instance
        /// allows them.
        /// </summary>
        System.Threading.Tasks.Task<System.Collections.Generic.ICollection<Bradadex.Member.Mobile.Abstractions.MemberPortalModels.PlanInfoMinified>> GetPlanInfoAsync();

        System.Threading.Tasks.Task<System.Collections.Generic.ICollection<Bradadex.Member.Mobile.Abstractions.MemberPortalModels.PlanInfoMinified>> GetPlanInfoAsync(System.Threading.CancellationToken cancellationToken);

        /// <summary>
        /// A parameterless read with its own wrapper, separate from the document-center results
        /// returned by GetDocumentsAsync.
        /// </summary>
        System.Threading.Tasks.Task<Bradadex.Member.Mobile.Abstractions.MemberPortalModels.BradadexResult_getTaxDocumentsResult> GetTaxDocumentsAsync();

        System.Threading.Tasks.Task<Bradadex.Member.Mobile.Abstractions.MemberPortalModels.BradadexResult_getTaxDocumentsResult> GetTaxDocumentsAsync(System.Threading.CancellationToken cancellationToken);

        /// <summary>
        /// Both health checks return Task&lt;string&gt;. The authenticated form takes statusCode as
        /// a string, not an int, so the compiler does not check it is numeric.
        /// </summary>
        System.Threading.Tasks.Task<string> HealthCheckAsync();

        System.Threading.Tasks.Task<string> HealthCheckAsync(System.Threading.CancellationToken cancellationToken);

        System.Threading.Tasks.Task<string> HealthCheckAuthenticatedAsync(string statusCode);

        System.Threading.Tasks.Task<string> HealthCheckAuthenticatedAsync(string statusCode, System.Threading.CancellationToken cancellationToken);

        /// <summary>
        /// cardType is a free string; the returned FileResponse type is the same one used by
        /// GetMemberMedicalGuideAsync and MemberClaimGetDocumentAsync.
        /// </summary>
        System.Threading.Tasks.Task<FileResponse> IdCardPdfAsync(string cardType);

        System.Threading.Tasks.Task<FileResponse> IdCardPdfAsync(string cardType, System.Threading.CancellationToken cancellationToken);

        /// <summary>
        /// Takes no card-type argument, unlike IdCardPdfAsync, and returns its own IdCardPngResult.
        /// </summary>
        System.Threading.Tasks.Task<Bradadex.Member.Mobile.Abstractions.MemberPortalModels.IdCardPngResult> IdCardPngAsync();

        System.Threading.Tasks.Task<Bradadex.Member.Mobile.Abstractions.MemberPortalModels.IdCardPngResult> IdCardPngAsync(System.Threading.CancellationToken cancellationToken);

        /// <summary>
        /// InstamedAutoPayTokenAsync and InstamedWalletTokenAsync share the same two string
        /// parameters and the BradadexResult_string result, so a swapped method name still compiles
        /// and returns the same shape.
        /// </summary>
        System.Threading.Tasks.Task<Bradadex.Member.Mobile.Abstractions.MemberPortalModels.BradadexResult_string> InstamedAutoPayTokenAsync(string paymentIdentifier, string paymentOutletType);

        System.Threading.Tasks.Task<Bradadex.Member.Mobile.Abstractions.MemberPortalModels.BradadexResult_string> InstamedAutoPayTokenAsync(string paymentIdentifier, string paymentOutletType, System.Threading.CancellationToken cancellationToken);

        /// <summary>
        /// paymentAmount is passed as a string here, while InstamedPaymentTokensAsync takes a
        /// double?. Callers that hold one number must format it for this method and must not assume
        /// the two methods parse it the same way.
        /// </summary>
        System.Threading.Tasks.Task<Bradadex.Member.Mobile.Abstractions.MemberPortalModels.BradadexResult_string> InstamedPaymentTokenAsync(string paymentIdentifier, string invoiceNumber, string paymentAmount, string paymentOutletType, string language);

        System.Threading.Tasks.Task<Bradadex.Member.Mobile.Abstractions.MemberPortalModels.BradadexResult_string> InstamedPaymentTokenAsync(string paymentIdentifier, string invoiceNumber, string paymentAmount, string paymentOutletType, string language, System.Threading.CancellationToken cancellationToken);

        /// <summary>
        /// Takes paymentAmount as double?, which cannot hold every decimal amount exactly; for
        /// example 0.1 has no exact binary form. Unlike the single-token method above, it also
        /// takes statementDate as a string and returns a multi-token wrapper.
        /// </summary>
        System.Threading.Tasks.Task<Bradadex.Member.Mobile.Abstractions.MemberPortalModels.BradadexResult_multiSSOTokenDto> InstamedPaymentTokensAsync(string paymentIdentifier, string invoiceNumber, double? paymentAmount, string statementDate, string paymentOutletType, string language);

        System.Threading.Tasks.Task<Bradadex.Member.Mobile.Abstractions.MemberPortalModels.BradadexResult_multiSSOTokenDto> InstamedPaymentTokensAsync(string paymentIdentifier, string invoiceNumber, double? paymentAmount, string statementDate, string paymentOutletType, string language, System.Threading.CancellationToken cancellationToken);

        System.Threading.Tasks.Task<Bradadex.Member.Mobile.Abstractions.MemberPortalModels.BradadexResult_string> InstamedWalletTokenAsync(string paymentIdentifier, string paymentOutletType);

        System.Threading.Tasks.Task<Bradadex.Member.Mobile.Abstractions.MemberPortalModels.BradadexResult_string> InstamedWalletTokenAsync(string paymentIdentifier, string paymentOutletType, System.Threading.CancellationToken cancellationToken);

        /// <summary>
        /// Returns bare language strings. UpdateDisplayLanguagePreferenceAsync then takes one such
        /// string, and the contract does not require it to come from this list.
        /// </summary>
        System.Threading.Tasks.Task<System.Collections.Generic.ICollection<string>> LanguagesAsync();

        System.Threading.Tasks.Task<System.Collections.Generic.ICollection<string>> LanguagesAsync(System.Threading.CancellationToken cancellationToken);

        System.Threading.Tasks.Task<bool> UpdateDisplayLanguagePreferenceAsync(string language);

        System.Threading.Tasks.Task<bool> UpdateDisplayLanguagePreferenceAsync(string language, System.Threading.CancellationToken cancellationToken);

        /// <summary>
        /// Takes no input and reports only a bool, so the signature shows nothing about what
        /// confirmation is recorded.
        /// </summary>
        System.Threading.Tasks.Task<bool> LastConfirmationUpdateAsync();

        System.Threading.Tasks.Task<bool> LastConfirmationUpdateAsync(System.Threading.CancellationToken cancellationToken);

        /// <summary>
        /// Returns the same element type as GetIdCardsWithProductsAsync but filters through the
        /// cardRequested string.
        /// </summary>
        System.Threading.Tasks.Task<System.Collections.Generic.ICollection<Bradadex.Member.Mobile.Abstractions.MemberPortalModels.IdCardWithProducts>> MedicalIdCardAsync(string cardRequested);

        System.Threading.Tasks.Task<System.Collections.Generic.ICollection<Bradadex.Member.Mobile.Abstractions.MemberPortalModels.IdCardWithProducts>> MedicalIdCardAsync(string cardRequested, System.Threading.CancellationToken cancellationToken);

        /// <summary>
        /// MemberClaimDetailAsync and MemberClaimDocInfoAsync take the same ClaimDetailsRequest, so
        /// one request object can be reused for both calls. Their results differ:
        /// ClaimDetailsResponse and ClaimDocInfoResponse.
        /// </summary>
        System.Threading.Tasks.Task<Bradadex.Member.Mobile.Abstractions.MemberPortalModels.ClaimDetailsResponse> MemberClaimDetailAsync(Bradadex.Member.Mobile.Abstractions.MemberPortalModels.ClaimDetailsRequest body);

        System.Threading.Tasks.Task<Bradadex.Member.Mobile.Abstractions.MemberPortalModels.ClaimDetailsResponse> MemberClaimDetailAsync(Bradadex.Member.Mobile.Abstractions.MemberPortalModels.ClaimDetailsRequest body, System.Threading.CancellationToken cancellationToken);

        System.Threading.Tasks.Task<Bradadex.Member.Mobile.Abstractions.MemberPortalModels.ClaimDocInfoResponse> MemberClaimDocInfoAsync(Bradadex.Member.Mobile.Abstractions.MemberPortalModels.ClaimDetailsRequest body);

        System.Threading.Tasks.Task<Bradadex.Member.Mobile.Abstractions.MemberPortalModels.ClaimDocInfoResponse> MemberClaimDocInfoAsync(Bradadex.Member.Mobile.Abstractions.MemberPortalModels.ClaimDetailsRequest body, System.Threading.CancellationToken cancellationToken);

        /// <summary>
        /// Four string parameters of one type, so their order is the only guard: document key,
        /// document type, member id, then group id. Swapping any two still compiles.
        /// </summary>
        System.Threading.Tasks.Task<FileResponse> MemberClaimGetDocumentAsync(string x_bradadex_docKey, string x_bradadex_docType, string x_bradadex_memberId, string x_bradadex_groupId);

        System.Threading.Tasks.Task<FileResponse> MemberClaimGetDocumentAsync(string x_bradadex_docKey, string x_bradadex_docType, string x_bradadex_memberId, string x_bradadex_groupId, System.Threading.CancellationToken cancellationToken);

        /// <summary>
        /// GetClaimsAsync, MemberClaimsAsync and MemberClaimsAllAsync all take a GetClaimsRequest.
        /// The first returns a BradadexResult wrapper and the other two a bare ClaimsResponse, so
        /// the same request can be sent to each, but results must be read differently.
        /// </summary>
        System.Threading.Tasks.Task<Bradadex.Member.Mobile.Abstractions.MemberPortalModels.BradadexResult_getClaimsResult> GetClaimsAsync(Bradadex.Member.Mobile.Abstractions.MemberPortalModels.GetClaimsRequest body);

        System.Threading.Tasks.Task<Bradadex.Member.Mobile.Abstractions.MemberPortalModels.BradadexResult_getClaimsResult> GetClaimsAsync(Bradadex.Member.Mobile.Abstractions.MemberPortalModels.GetClaimsRequest body, System.Threading.CancellationToken cancellationToken);

        System.Threading.Tasks.Task<Bradadex.Member.Mobile.Abstractions.MemberPortalModels.ClaimsResponse> MemberClaimsAsync(Bradadex.Member.Mobile.Abstractions.MemberPortalModels.GetClaimsRequest body);

        System.Threading.Tasks.Task<Bradadex.Member.Mobile.Abstractions.MemberPortalModels.ClaimsResponse> MemberClaimsAsync(Bradadex.Member.Mobile.Abstractions.MemberPortalModels.GetClaimsRequest body, System.Threading.CancellationToken cancellationToken);

        /// <summary>
        /// Same input and output types as MemberClaimsAsync; only the name separates the two.
        /// </summary>
        System.Threading.Tasks.Task<Bradadex.Member.Mobile.Abstractions.MemberPortalModels.ClaimsResponse> MemberClaimsAllAsync(Bradadex.Member.Mobile.Abstractions.MemberPortalModels.GetClaimsRequest body);

        System.Threading.Tasks.Task<Bradadex.Member.Mobile.Abstractions.MemberPortalModels.ClaimsResponse> MemberClaimsAllAsync(Bradadex.Member.Mobile.Abstractions.MemberPortalModels.GetClaimsRequest body, System.Threading.CancellationToken cancellationToken);

        /// <summary>
        /// Returns the status as a plain string rather than a typed model, so callers compare text
        /// values.
        /// </summary>
        System.Threading.Tasks.Task<string> MemberEnrollmentStatusAsync();

        System.Threading.Tasks.Task<string> MemberEnrollmentStatusAsync(System.Threading.CancellationToken cancellationToken);

        /// <summary>
        /// active is typed as a string, not a bool, so the compiler accepts any text; the contract
        /// fixes no set of allowed values.
        /// </summary>
        System.Threading.Tasks.Task<System.Collections.Generic.ICollection<Bradadex.Member.Mobile.Abstractions.MemberPortalModels.MemberInformation>> MemberInformationAsync(string active);

        System.Threading.Tasks.Task<System.Collections.Generic.ICollection<Bradadex.Member.Mobile.Abstractions.MemberPortalModels.MemberInformation>> MemberInformationAsync(string active, System.Threading.CancellationToken cancellationToken);

        /// <summary>
        /// Returns a bare MemberProfileInfo, while GetProfileAndSettingsAsync returns
        /// BradadexResult_GetProfileAndSettings. The two profile reads do not share a result type.
        /// </summary>
        System.Threading.Tasks.Task<Bradadex.Member.Mobile.Abstractions.MemberPortalModels.MemberProfileInfo> MemberProfileAsync();

        System.Threading.Tasks.Task<Bradadex.Member.Mobile.Abstractions.MemberPortalModels.MemberProfileInfo> MemberProfileAsync(System.Threading.CancellationToken cancellationToken);

        /// <summary>
        /// MessageBoardAsync returns one MessageBoard, and NotificationCenterAsync returns a
        /// collection of Notification; both are parameterless.
        /// </summary>
        System.Threading.Tasks.Task<Bradadex.Member.Mobile.Abstractions.MemberPortalModels.MessageBoard> MessageBoardAsync();

        System.Threading.Tasks.Task<Bradadex.Member.Mobile.Abstractions.MemberPortalModels.MessageBoard> MessageBoardAsync(System.Threading.CancellationToken cancellationToken);

        System.Threading.Tasks.Task<System.Collections.Generic.ICollection<Bradadex.Member.Mobile.Abstractions.MemberPortalModels.Notification>> NotificationCenterAsync();

        System.Threading.Tasks.Task<System.Collections.Generic.ICollection<Bradadex.Member.Mobile.Abstractions.MemberPortalModels.Notification>> NotificationCenterAsync(System.Threading.CancellationToken cancellationToken);

        /// <summary>
        /// OnboardingNavigationAsync and GetOnboardingNavigationAsync return different types,
        /// OnboardingNavigationResponse and its BradadexResult wrapper.
        /// </summary>
        System.Threading.Tasks.Task<Bradadex.Member.Mobile.Abstractions.MemberPortalModels.OnboardingNavigationResponse> OnboardingNavigationAsync();

        System.Threading.Tasks.Task<Bradadex.Member.Mobile.Abstractions.MemberPortalModels.OnboardingNavigationResponse> OnboardingNavigationAsync(System.Threading.CancellationToken cancellationToken);

        System.Threading.Tasks.Task<Bradadex.Member.Mobile.Abstractions.MemberPortalModels.BradadexResult_onboardingNavigationResponse> GetOnboardingNavigationAsync();

        System.Threading.Tasks.Task<Bradadex.Member.Mobile.Abstractions.MemberPortalModels.BradadexResult_onboardingNavigationResponse> GetOnboardingNavigationAsync(System.Threading.CancellationToken cancellationToken);

        /// <summary>
        /// Returns IdCardWithProductsResponse, a different type from the IdCardWithProducts
        /// collection returned by the read methods.
        /// </summary>
        System.Threading.Tasks.Task<Bradadex.Member.Mobile.Abstractions.MemberPortalModels.IdCardWithProductsResponse> OrderIdCardsAsync(Bradadex.Member.Mobile.Abstractions.MemberPortalModels.OrderIdCardRequest body);

        System.Threading.Tasks.Task<Bradadex.Member.Mobile.Abstractions.MemberPortalModels.IdCardWithProductsResponse> OrderIdCardsAsync(Bradadex.Member.Mobile.Abstractions.MemberPortalModels.OrderIdCardRequest body, System.Threading.CancellationToken cancellationToken);

        /// <summary>
        /// Six string parameters in a fixed order: payment identifier, statement date, statement
        /// id, member id, invoice number, outlet type. Because all are strings, a misordered call
        /// compiles.
        /// </summary>
        System.Threading.Tasks.Task<Bradadex.Member.Mobile.Abstractions.MemberPortalModels.BradadexResult_paymentInvoiceDto> PaymentInvoiceAsync(string paymentIdentifier, string statementDate, string statementId, string memberId, string invoiceNumber, string paymentOutletType);

        System.Threading.Tasks.Task<Bradadex.Member.Mobile.Abstractions.MemberPortalModels.BradadexResult_paymentInvoiceDto> PaymentInvoiceAsync(string paymentIdentifier, string statementDate, string statementId, string memberId, string invoiceNumber, string paymentOutletType, System.Threading.CancellationToken cancellationToken);

        /// <summary>
        /// Returns a collection of CategorizedNavigationLinks. PortalNavigationFunctionAsync
        /// returns the BradadexResult_portalNavigationResult wrapper instead.
        /// </summary>
        System.Threading.Tasks.Task<System.Collections.Generic.ICollection<Bradadex.Member.Mobile.Abstractions.MemberPortalModels.CategorizedNavigationLinks>> PortalNavigationAsync();

        System.Threading.Tasks.Task<System.Collections.Generic.ICollection<Bradadex.Member.Mobile.Abstractions.MemberPortalModels.CategorizedNavigationLinks>> PortalNavigationAsync(System.Threading.CancellationToken cancellationToken);

        /// <summary>
        /// Takes a PostPaymentRequest body and returns BradadexResult_paymentConfirmationDto; its
        /// amount and identifiers travel inside the body rather than as separate parameters.
        /// </summary>
        System.Threading.Tasks.Task<Bradadex.Member.Mobile.Abstractions.MemberPortalModels.BradadexResult_paymentConfirmationDto> PostPaymentAsync(Bradadex.Member.Mobile.Abstractions.MemberPortalModels.PostPaymentRequest body);

        System.Threading.Tasks.Task<Bradadex.Member.Mobile.Abstractions.MemberPortalModels.BradadexResult_paymentConfirmationDto> PostPaymentAsync(Bradadex.Member.Mobile.Abstractions.MemberPortalModels.PostPaymentRequest body, System.Threading.CancellationToken cancellationToken);

        /// <summary>
        /// Returns a bare collection with no language argument, while
        /// GetPreventiveCareRemindersAsync takes a language string, spelled languge in its
        /// parameter name, and returns a wrapper.
        /// </summary>
        System.Threading.Tasks.Task<System.Collections.Generic.ICollection<Bradadex.Member.Mobile.Abstractions.MemberPortalModels.PreventiveCareMember>> PreventiveCareRemindersAsync();

        System.Threading.Tasks.Task<System.Collections.Generic.ICollection<Bradadex.Member.Mobile.Abstractions.MemberPortalModels.PreventiveCareMember>> PreventiveCareRemindersAsync(System.Threading.CancellationToken cancellationToken);

        /// <summary>
        /// Callers using named arguments must write languge, exactly as the parameter is spelled,
        /// or the call will not compile.
        /// </summary>
        System.Threading.Tasks.Task<Bradadex.Member.Mobile.Abstractions.MemberPortalModels.BradadexResult_getPreventiveCareRemindersResult> GetPreventiveCareRemindersAsync(string languge);

        System.Threading.Tasks.Task<Bradadex.Member.Mobile.Abstractions.MemberPortalModels.BradadexResult_getPreventiveCareRemindersResult> GetPreventiveCareRemindersAsync(string languge, System.Threading.CancellationToken cancellationToken);

        /// <summary>
        /// memberId, groupNumber and referenceId are all strings, so their order is not checked by
        /// the compiler.
        /// </summary>
        System.Threading.Tasks.Task<Bradadex.Member.Mobile.Abstractions.MemberPortalModels.PriorAuthorizationsResponse> PriorAuthorizationsAsync(string memberId, string groupNumber, string referenceId);

        System.Threading.Tasks.Task<Bradadex.Member.Mobile.Abstractions.MemberPortalModels.PriorAuthorizationsResponse> PriorAuthorizationsAsync(string memberId, string groupNumber, string referenceId, System.Threading.CancellationToken cancellationToken);

        /// <summary>
        /// Location arrives as four strings plus mileRadius, which is also a string rather than a
        /// number. pcp is a bool?, so null is a third value beside true and false.
        /// </summary>
        System.Threading.Tasks.Task<System.Collections.Generic.ICollection<Bradadex.Member.Mobile.Abstractions.MemberPortalModels.ProviderModel>> ProvidersAsync(string zipCode, string city, string county, string state, string mileRadius, string language, bool? pcp);

        System.Threading.Tasks.Task<System.Collections.Generic.ICollection<Bradadex.Member.Mobile.Abstractions.MemberPortalModels.ProviderModel>> ProvidersAsync(string zipCode, string city, string county, string state, string mileRadius, string language, bool? pcp, System.Threading.CancellationToken cancellationToken);

        /// <summary>
        /// Returns PortalNavigationLink elements, while PortalNavigationAsync returns
        /// CategorizedNavigationLinks, so quick links and categorized links are separate shapes.
        /// </summary>
        System.Threading.Tasks.Task<System.Collections.Generic.ICollection<Bradadex.Member.Mobile.Abstractions.MemberPortalModels.PortalNavigationLink>> QuickLinksAsync();

        System.Threading.Tasks.Task<System.Collections.Generic.ICollection<Bradadex.Member.Mobile.Abstractions.MemberPortalModels.PortalNavigationLink>> QuickLinksAsync(System.Threading.CancellationToken cancellationToken);

        /// <summary>
        /// Returns a plain Task, so a selection is confirmed only by the task completing.
        /// </summary>
        System.Threading.Tasks.Task Select_PCPAsync(Bradadex.Member.Mobile.Abstractions.MemberPortalModels.SelectPCPRequest body);

        System.Threading.Tasks.Task Select_PCPAsync(Bradadex.Member.Mobile.Abstractions.MemberPortalModels.SelectPCPRequest body, System.Threading.CancellationToken cancellationToken);

        System.Threading.Tasks.Task<System.Collections.Generic.ICollection<string>> StatesAsync();

        System.Threading.Tasks.Task<System.Collections.Generic.ICollection<string>> StatesAsync(System.Threading.CancellationToken cancellationToken);

        /// <summary>
        /// A parameterless read returning SubscriberProductInfo.
        /// </summary>
        System.Threading.Tasks.Task<Bradadex.Member.Mobile.Abstractions.MemberPortalModels.SubscriberProductInfo> SubscriberInfoAsync();

        System.Threading.Tasks.Task<Bradadex.Member.Mobile.Abstractions.MemberPortalModels.SubscriberProductInfo> SubscriberInfoAsync(System.Threading.CancellationToken cancellationToken);

        /// <summary>
        /// UpdateCommercialPreferencesAsync and UpdateTransactionalPreferencesAsync each take their
        /// own body type and return a bool, so each kind of preference is sent in a separate call.
        /// </summary>
        System.Threading.Tasks.Task<bool> UpdateCommercialPreferencesAsync(Bradadex.Member.Mobile.Abstractions.MemberPortalModels.CommercialMemberPreferenceSelectionBody body);

        System.Threading.Tasks.Task<bool> UpdateCommercialPreferencesAsync(Bradadex.Member.Mobile.Abstractions.MemberPortalModels.CommercialMemberPreferenceSelectionBody body, System.Threading.CancellationToken cancellationToken);

        /// <summary>
        /// Returns a plain Task; the task list is read back through OnboardingNavigationAsync or
        /// GetOnboardingNavigationAsync.
        /// </summary>
        System.Threading.Tasks.Task UpdateOnboardingTaskAsync(Bradadex.Member.Mobile.Abstractions.MemberPortalModels.OnboardingTaskUpdateRequest body);

        System.Threading.Tasks.Task UpdateOnboardingTaskAsync(Bradadex.Member.Mobile.Abstractions.MemberPortalModels.OnboardingTaskUpdateRequest body, System.Threading.CancellationToken cancellationToken);

        System.Threading.Tasks.Task<bool> UpdateTransactionalPreferencesAsync(Bradadex.Member.Mobile.Abstractions.MemberPortalModels.TransactionalMemberPreferenceSelectionBody body);

        System.Threading.Tasks.Task<bool> UpdateTransactionalPreferencesAsync(Bradadex.Member.Mobile.Abstractions.MemberPortalModels.TransactionalMemberPreferenceSelectionBody body, System.Threading.CancellationToken cancellationToken);

        /// <summary>
        /// A parameterless read returning UserInfoModel, a separate type from MemberProfileInfo and
        /// the profile-and-settings wrapper.
        /// </summary>
        System.Threading.Tasks.Task<Bradadex.Member.Mobile.Abstractions.MemberPortalModels.UserInfoModel> UserInfoAsync();

        System.Threading.Tasks.Task<Bradadex.Member.Mobile.Abstractions.MemberPortalModels.UserInfoModel> UserInfoAsync(System.Threading.CancellationToken cancellationToken);

        /// <summary>
        /// WellbeingAsync, WellbeingLimitsAsync and WellbeingReimbursementAsync are all
        /// parameterless and each returns its own wrapper type.
        /// </summary>
        System.Threading.Tasks.Task<Bradadex.Member.Mobile.Abstractions.MemberPortalModels.BradadexResult_getWellbeingResult> WellbeingAsync();

        System.Threading.Tasks.Task<Bradadex.Member.Mobile.Abstractions.MemberPortalModels.BradadexResult_getWellbeingResult> WellbeingAsync(System.Threading.CancellationToken cancellationToken);

        System.Threading.Tasks.Task<Bradadex.Member.Mobile.Abstractions.MemberPortalModels.BradadexResult_getWellbeingLimitsResult> WellbeingLimitsAsync();

        System.Threading.Tasks.Task<Bradadex.Member.Mobile.Abstractions.MemberPortalModels.BradadexResult_getWellbeingLimitsResult> WellbeingLimitsAsync(System.Threading.CancellationToken cancellationToken);

        System.Threading.Tasks.Task<Bradadex.Member.Mobile.Abstractions.MemberPortalModels.BradadexResult_getWellbeingReimbursementResult> WellbeingReimbursementAsync();

        System.Threading.Tasks.Task<Bradadex.Member.Mobile.Abstractions.MemberPortalModels.BradadexResult_getWellbeingReimbursementResult> WellbeingReimbursementAsync(System.Threading.CancellationToken cancellationToken);

        /// <summary>
        /// The parameter is named requestModel, not body as elsewhere, which matters for callers
        /// using named arguments.
        /// </summary>
        System.Threading.Tasks.Task<Bradadex.Member.Mobile.Abstractions.MemberPortalModels.BradadexResult_CreateWellbeingClaimInitialResult> CreateWellbeingClaimAsync(Bradadex.Member.Mobile.Abstractions.MemberPortalModels.CreateWellbeingClaimRequestDto requestModel);

        System.Threading.Tasks.Task<Bradadex.Member.Mobile.Abstractions.MemberPortalModels.BradadexResult_CreateWellbeingClaimInitialResult> CreateWellbeingClaimAsync(Bradadex.Member.Mobile.Abstractions.MemberPortalModels.CreateWellbeingClaimRequestDto requestModel, System.Threading.CancellationToken cancellationToken);

        /// <summary>
        /// statusUrl is a plain string, so nothing in the type system checks that it is a
        /// well-formed URL.
        /// </summary>
        System.Threading.Tasks.Task<Bradadex.Member.Mobile.Abstractions.MemberPortalModels.BradadexResult_GetClaimIDResult> GetClaimIdAsync(string statusUrl);

        System.Threading.Tasks.Task<Bradadex.Member.Mobile.Abstractions.MemberPortalModels.BradadexResult_GetClaimIDResult> GetClaimIdAsync(string statusUrl, System.Threading.CancellationToken cancellationToken);

        /// <summary>
        /// A parameterless read returning WellnessAlertThruDate.
        /// </summary>
        System.Threading.Tasks.Task<Bradadex.Member.Mobile.Abstractions.MemberPortalModels.WellnessAlertThruDate> WellnessAlertsThruDateAsync();

        System.Threading.Tasks.Task<Bradadex.Member.Mobile.Abstractions.MemberPortalModels.WellnessAlertThruDate> WellnessAlertsThruDateAsync(System.Threading.CancellationToken cancellationToken);

        /// <summary>
        /// page and count are int?, so null is accepted by the type, and orderBy is a free string.
        /// The result type matches the body-only GetDocumentsAsync overload.
        /// </summary>
        System.Threading.Tasks.Task<Bradadex.Member.Mobile.Abstractions.MemberPortalModels.BradadexResult_getDocumentsResult> GetDocumentsAsync(int? page, int? count, string orderBy, Bradadex.Member.Mobile.Abstractions.MemberPortalModels.GetDocumentsRequest body);

        System.Threading.Tasks.Task<Bradadex.Member.Mobile.Abstractions.MemberPortalModels.BradadexResult_getDocumentsResult> GetDocumentsAsync(int? page, int? count, string orderBy, Bradadex.Member.Mobile.Abstractions.MemberPortalModels.GetDocumentsRequest body, System.Threading.CancellationToken cancellationToken);

        /// <summary>
        /// Returns a BradadexResult_boolean wrapper rather than a bare bool, so the flag must be
        /// read out of the wrapper, unlike the Task&lt;bool&gt; update methods.
        /// </summary>
        System.Threading.Tasks.Task<Bradadex.Member.Mobile.Abstractions.MemberPortalModels.BradadexResult_boolean> CanSeeDocumentCenterAsync();

        System.Threading.Tasks.Task<Bradadex.Member.Mobile.Abstractions.MemberPortalModels.BradadexResult_boolean> CanSeeDocumentCenterAsync(System.Threading.CancellationToken cancellationToken);

        System.Threading.Tasks.Task<Bradadex.Member.Mobile.Abstractions.MemberPortalModels.BradadexResult_downloadDocumentResult> DownloadDocumentAsync(Bradadex.Member.Mobile.Abstractions.MemberPortalModels.DownloadDocumentRequest body);

        System.Threading.Tasks.Task<Bradadex.Member.Mobile.Abstractions.MemberPortalModels.BradadexResult_downloadDocumentResult> DownloadDocumentAsync(Bradadex.Member.Mobile.Abstractions.MemberPortalModels.DownloadDocumentRequest body, System.Threading.CancellationToken cancellationToken);

        /// <summary>
        /// threadFolder is a free string that selects the list. page and count are nullable like
        /// the GetDocumentsAsync paging overload, and the result is the same getThreadsResult
        /// wrapper.
        /// </summary>
        System.Threading.Tasks.Task<Bradadex.Member.Mobile.Abstractions.MemberPortalModels.BradadexResult_getThreadsResult> GetThreadsAsync(string threadFolder, int? page, int? count, string orderBy);

        System.Threading.Tasks.Task<Bradadex.Member.Mobile.Abstractions.MemberPortalModels.BradadexResult_getThreadsResult> GetThreadsAsync(string threadFolder, int? page, int? count, string orderBy, System.Threading.CancellationToken cancellationToken);

        System.Threading.Tasks.Task UpdateThreadsAsync(string type, Bradadex.Member.Mobile.Abstractions.MemberPortalModels.UpdateThreadsRequest body);

        System.Threading.Tasks.Task UpdateThreadsAsync(string type, Bradadex.Member.Mobile.Abstractions.MemberPortalModels.UpdateThreadsRequest body, System.Threading.CancellationToken cancellationToken);

        /// <summary>
        /// Shares its name with CreateThreadAsync(CreateMessageThreadBody) but returns
        /// BradadexResult_string. Which result comes back depends on the overload chosen.
        /// </summary>
        System.Threading.Tasks.Task<Bradadex.Member.Mobile.Abstractions.MemberPortalModels.BradadexResult_string> CreateThreadAsync(string regardingMemberId, string topic, string body);

        /// <summary>
        /// Here body is a string holding message text, while in most other methods a parameter
        /// named body is a request object.
        /// </summary>
        System.Threading.Tasks.Task<Bradadex.Member.Mobile.Abstractions.MemberPortalModels.BradadexResult_string> CreateThreadAsync(string regardingMemberId, string topic, string body, System.Threading.CancellationToken cancellationToken);

        /// <summary>
        /// threadId, regardingMpi and body are all strings, so a misordered call compiles. Like the
        /// ReplyMessageBody overload, it returns a plain Task.
        /// </summary>
        System.Threading.Tasks.Task SendMessageAsync(string threadId, string regardingMpi, string body);

        System.Threading.Tasks.Task SendMessageAsync(string threadId, string regardingMpi, string body, System.Threading.CancellationToken cancellationToken);

        /// <summary>
        /// Each Cvs-prefixed method takes its own request type and returns its own wrapper, so no
        /// two of them can share result-handling code.
        /// </summary>
        System.Threading.Tasks.Task<Bradadex.Member.Mobile.Abstractions.MemberPortalModels.BradadexResult_cvsFindADrugResult> CvsFindADrugAsync(Bradadex.Member.Mobile.Abstractions.MemberPortalModels.CvsFindADrugRequest body);

        System.Threading.Tasks.Task<Bradadex.Member.Mobile.Abstractions.MemberPortalModels.BradadexResult_cvsFindADrugResult> CvsFindADrugAsync(Bradadex.Member.Mobile.Abstractions.MemberPortalModels.CvsFindADrugRequest body, System.Threading.CancellationToken cancellationToken);

        System.Threading.Tasks.Task<Bradadex.Member.Mobile.Abstractions.MemberPortalModels.BradadexResult_cvsFindRepresentativeDrugResult> CvsFindRepresentativeDrugAsync(Bradadex.Member.Mobile.Abstractions.MemberPortalModels.CvsFindRepresentativeDrugRequest body);

        System.Threading.Tasks.Task<Bradadex.Member.Mobile.Abstractions.MemberPortalModels.BradadexResult_cvsFindRepresentativeDrugResult> CvsFindRepresentativeDrugAsync(Bradadex.Member.Mobile.Abstractions.MemberPortalModels.CvsFindRepresentativeDrugRequest body, System.Threading.CancellationToken cancellationToken);

        System.Threading.Tasks.Task<Bradadex.Member.Mobile.Abstractions.MemberPortalModels.BradadexResult_cvsFormularyAltResult> CvsFormularyAltAsync(Bradadex.Member.Mobile.Abstractions.MemberPortalModels.CvsFormularyAltRequest body);

        System.Threading.Tasks.Task<Bradadex.Member.Mobile.Abstractions.MemberPortalModels.BradadexResult_cvsFormularyAltResult> CvsFormularyAltAsync(Bradadex.Member.Mobile.Abstractions.MemberPortalModels.CvsFormularyAltRequest body, System.Threading.CancellationToken cancellationToken);

        System.Threading.Tasks.Task<Bradadex.Member.Mobile.Abstractions.MemberPortalModels.BradadexResult_cvsMemberInfoResult> CvsMemberInfoAsync(Bradadex.Member.Mobile.Abstractions.MemberPortalModels.CvsMemberInfoRequest body);

        System.Threading.Tasks.Task<Bradadex.Member.Mobile.Abstractions.MemberPortalModels.BradadexResult_cvsMemberInfoResult> CvsMemberInfoAsync(Bradadex.Member.Mobile.Abstractions.MemberPortalModels.CvsMemberInfoRequest body, System.Threading.CancellationToken cancellationToken);

        System.Threading.Tasks.Task<Bradadex.Member.Mobile.Abstractions.MemberPortalModels.BradadexResult_cvsPriceADrugResult> CvsPriceADrugAsync(Bradadex.Member.Mobile.Abstractions.MemberPortalModels.CvsPriceADrugRequest body);

        System.Threading.Tasks.Task<Bradadex.Member.Mobile.Abstractions.MemberPortalModels.BradadexResult_cvsPriceADrugResult> CvsPriceADrugAsync(Bradadex.Member.Mobile.Abstractions.MemberPortalModels.CvsPriceADrugRequest body, System.Threading.CancellationToken cancellationToken);

        System.Threading.Tasks.Task<Bradadex.Member.Mobile.Abstractions.MemberPortalModels.BradadexResult_cvsRetrievePrimaryResult> CvsRetrievePrimaryAsync(Bradadex.Member.Mobile.Abstractions.MemberPortalModels.CvsRetrievePrimaryRequest body);

        System.Threading.Tasks.Task<Bradadex.Member.Mobile.Abstractions.MemberPortalModels.BradadexResult_cvsRetrievePrimaryResult> CvsRetrievePrimaryAsync(Bradadex.Member.Mobile.Abstractions.MemberPortalModels.CvsRetrievePrimaryRequest body, System.Threading.CancellationToken cancellationToken);

        /// <summary>
        /// CvsSetPrimaryAsync and CvsRetrievePrimaryAsync have separate request and result types,
        /// so a set followed by a retrieve needs two distinct request objects.
        /// </summary>
        System.Threading.Tasks.Task<Bradadex.Member.Mobile.Abstractions.MemberPortalModels.BradadexResult_cvsSetPrimaryResult> CvsSetPrimaryAsync(Bradadex.Member.Mobile.Abstractions.MemberPortalModels.CvsSetPrimaryRequest body);

        System.Threading.Tasks.Task<Bradadex.Member.Mobile.Abstractions.MemberPortalModels.BradadexResult_cvsSetPrimaryResult> CvsSetPrimaryAsync(Bradadex.Member.Mobile.Abstractions.MemberPortalModels.CvsSetPrimaryRequest body, System.Threading.CancellationToken cancellationToken);

        /// <summary>
        /// Named without the Cvs prefix, yet it takes a CvsFindPharmacyRequest and returns a
        /// BradadexResult_cvsFindPharmacyResult like the Cvs-prefixed methods.
        /// </summary>
        System.Threading.Tasks.Task<Bradadex.Member.Mobile.Abstractions.MemberPortalModels.BradadexResult_cvsFindPharmacyResult> FindPharmacyAsync(Bradadex.Member.Mobile.Abstractions.MemberPortalModels.CvsFindPharmacyRequest body);

        System.Threading.Tasks.Task<Bradadex.Member.Mobile.Abstractions.MemberPortalModels.BradadexResult_cvsFindPharmacyResult> FindPharmacyAsync(Bradadex.Member.Mobile.Abstractions.MemberPortalModels.CvsFindPharmacyRequest body, System.Threading.CancellationToken cancellationToken);

        /// <summary>
        /// Returns a single wrapper, while PortalNavigationAsync returns the bare collection of
        /// CategorizedNavigationLinks.
        /// </summary>
        System.Threading.Tasks.Task<Bradadex.Member.Mobile.Abstractions.MemberPortalModels.BradadexResult_portalNavigationResult> PortalNavigationFunctionAsync();

        System.Threading.Tasks.Task<Bradadex.Member.Mobile.Abstractions.MemberPortalModels.BradadexResult_portalNavigationResult> PortalNavigationFunctionAsync(System.Threading.CancellationToken cancellationToken);

        /// <summary>
        /// Returns a plain Task; the saved state can be read back through
        /// GetProfileAndSettingsAsync.
        /// </summary>
        System.Threading.Tasks.Task UpdateProfileAndSettingsAsync(Bradadex.Member.Mobile.Abstractions.MemberPortalModels.UpdateProfileAndSettingsRequest body);

        /// <summary>
        /// The token parameter is named cancellation here, not cancellationToken, so a
        /// named-argument call must use that spelling.
        /// </summary>
        System.Threading.Tasks.Task UpdateProfileAndSettingsAsync(Bradadex.Member.Mobile.Abstractions.MemberPortalModels.UpdateProfileAndSettingsRequest body, System.Threading.CancellationToken cancellation);

        System.Threading.Tasks.Task<Bradadex.Member.Mobile.Abstractions.MemberPortalModels.BradadexResult_GetProfileAndSettings> GetProfileAndSettingsAsync();

        System.Threading.Tasks.Task<Bradadex.Member.Mobile.Abstractions.MemberPortalModels.BradadexResult_GetProfileAndSettings> GetProfileAndSettingsAsync(System.Threading.CancellationToken cancellationToken);

        /// <summary>
        /// The token overload is declared before the token-free one. Declaration order has no
        /// effect on overload resolution.
        /// </summary>
        System.Threading.Tasks.Task<Bradadex.Member.Mobile.Abstractions.MemberPortalModels.RegisterDeviceResult> RegisterDeviceAsync(Bradadex.Member.Mobile.Abstractions.MemberPortalModels.RegisterDeviceRequest body, System.Threading.CancellationToken cancellationToken);

        System.Threading.Tasks.Task<Bradadex.Member.Mobile.Abstractions.MemberPortalModels.RegisterDeviceResult> RegisterDeviceAsync(Bradadex.Member.Mobile.Abstractions.MemberPortalModels.RegisterDeviceRequest body);

        /// <summary>
        /// The only operation declared once, with an optional token. The default value from the
        /// interface declaration applies only when the call goes through an IMemberPortalClient
        /// reference; calling the implementing class directly uses whatever default that class
        /// declares. default(CancellationToken) equals CancellationToken.None, which is never
        /// cancelled.
        /// </summary>
        System.Threading.Tasks.Task<Bradadex.Member.Mobile.Abstractions.MemberPortalModels.BradadexResult_planBenefitsResult> GetPlanBenefitsAsync(System.Threading.CancellationToken cancellationToken = default(System.Threading.CancellationToken));

        /// <summary>
        /// A parameterless read returning BradadexResult_getBalanceResult, separate from the
        /// payment-balance history returned by GetPaymentBalanceHistoryAsync.
        /// </summary>
        System.Threading.Tasks.Task<Bradadex.Member.Mobile.Abstractions.MemberPortalModels.BradadexResult_getBalanceResult> GetBalanceAsync();

        System.Threading.Tasks.Task<Bradadex.Member.Mobile.Abstractions.MemberPortalModels.BradadexResult_getBalanceResult> GetBalanceAsync(System.Threading.CancellationToken cancellationToken);

        /// <summary>
        /// Takes a GetTransactionsRequest body and returns BradadexResult_getTransactionResult; any
        /// filtering or paging travels inside the body, not as separate parameters.
        /// </summary>
        System.Threading.Tasks.Task<Bradadex.Member.Mobile.Abstractions.MemberPortalModels.BradadexResult_getTransactionResult> GetTransactionsAsync(Bradadex.Member.Mobile.Abstractions.MemberPortalModels.GetTransactionsRequest body);

        System.Threading.Tasks.Task<Bradadex.Member.Mobile.Abstractions.MemberPortalModels.BradadexResult_getTransactionResult> GetTransactionsAsync(Bradadex.Member.Mobile.Abstractions.MemberPortalModels.GetTransactionsRequest body, System.Threading.CancellationToken cancellationToken);
    }
}
