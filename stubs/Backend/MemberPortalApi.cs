// Stands in for the member portal API (routes of MemberPortalRoutes under /memberportal/): answers the operations the
// app's services call, for the member the bearer token's "patient" (MPI) claim names, from MemberStore. Reads filter
// and page by the request; writes (messages, thread flags, contact details, preferences, reimbursement requests) change
// the store for the run. Answers are the member portal models serialized with Newtonsoft, as the client reads them.
using System.Globalization;
using System.Net;
using Bradadex.Member.Mobile.Abstractions.MemberPortalModels;
using Bradadex.Services.MemberPortalApi;
using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Http;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Newtonsoft.Json.Serialization;
using R = Bradadex.Services.MemberPortalApi.MemberPortalRoutes;

namespace Bradadex.Backend;

public static class MemberPortalApi
{
	public const string BasePath = "/memberportal/";

	private sealed class CallFailed(int status, string message) : Exception(message)
	{
		public int Status { get; } = status;
	}

	private sealed record Call(HttpContext Http, MemberStore Store, MemberRecord M, string Body)
	{
		public string Q(string name) => Http.Request.Query[name].ToString() is { Length: > 0 } value ? value : null;
		public int? QInt(string name) => int.TryParse(Q(name), out var value) ? value : null;
		public string Header(string name) => Http.Request.Headers[name].ToString() is { Length: > 0 } value ? value : null;
		public T Read<T>() where T : class => (string.IsNullOrWhiteSpace(Body) ? null : JsonConvert.DeserializeObject<T>(Body)) ?? throw Fail(400, "A JSON body is required.");
		/// <summary>A family member the account may see, by MPI or member id.</summary>
		public FamilyMemberDto Person(string mpiOrMemberId) => M.Visible.FirstOrDefault(p => !string.IsNullOrEmpty(mpiOrMemberId) && (p.Mpi == mpiOrMemberId || p.MemberId == mpiOrMemberId));
		public string HolderName => $"{M.Family.FirstName} {M.Family.LastName}";
	}

	private static CallFailed Fail(int status, string message) => new(status, message);

	/// <summary>
	/// Route table: "VERB route" -> handler. A handler answers an object (sent as JSON), an IResult (sent as is) or
	/// null (204). Routes the app does not call are not listed and answer 404.
	/// </summary>
	private static readonly Dictionary<string, Func<Call, object>> Routes = new(StringComparer.OrdinalIgnoreCase)
	{
		["GET " + R.HealthCheck] = c => Results.Text("Health Check OK."),
		["GET " + R.HealthCheckAuthenticated] = c => c.Q("statusCode") is null or "200" ? Results.Text("Health Check OK.") : Results.StatusCode(int.TryParse(c.Q("statusCode"), out var s) ? s : 400),

		// Family, plans and ID cards
		["GET " + R.GetFamily] = c => new BradadexResult_family { Data = c.M.Family, IsSuccessful = true },
		["GET " + R.GetFamilyMemberList] = c => new BradadexResult_familyMemberList { Data = c.M.Visible.ToList(), IsSuccessful = true },
		["GET " + R.MemberInformation] = c => c.M.Visible.Where(p => c.Q("active") != "true" || p.Plans?.Any(IsActive) == true).Select(p => Info<MemberInformation>(c.M, p)).ToList(),
		["GET " + R.GetPlanBenefits] = c => new BradadexResult_planBenefitsResult { Data = new PlanBenefitsResult { MemberInformation = c.M.Visible.Select(p => Info<MemberInformationWithPlanInfo>(c.M, p)).ToList() }, IsSuccessful = true },
		["GET " + R.GetPlanInfo] = c => c.M.PlanInfo.Where(p => c.Person(p.MemberId) != null).ToList(),
		["GET " + R.GetMemberMedicalGuide] = c => c.M.People.SelectMany(p => p.Plans ?? []).FirstOrDefault(p => p.ProductId == c.Q("productId")) is { } plan
			? Results.File(BackendServer.Pdf("Bradadex member handbook", plan.PlanName, $"{plan.ProductCatDesc} plan, product {plan.ProductId}"), "application/pdf", "MemberHandbook.pdf")
			: throw Fail(404, "No plan with this product id."),
		["GET " + R.MedicalIdCardsV3] = c => new { idCards = IdCards(c, c.Q("cardRequested")).Select(card => WithImages(c, card)).ToList() },
		["GET " + R.IdCardPdf] = c => IdCards(c, c.Q("cardType")).ToList() is { Count: > 0 } cards
			? Results.File(BackendServer.Pdf(cards.SelectMany(card => new[] { $"Bradadex {card.CardType} ID card", $"Member: {c.Person(card.MemberId)?.FirstName} {c.Person(card.MemberId)?.LastName}", $"Member ID: {card.MemberId}   Group: {card.GroupNumber}", "" }).ToArray()), "application/pdf", "IdCard.pdf")
			: throw Fail(404, "No ID card of this type."),

		// Claims
		["POST " + R.GetClaims] = c => new { data = new { claims = Claims(c, c.M.Visible) }, isSuccessful = true, status = "Success" },
		["POST " + R.MemberClaims] = c => new ClaimsResponse { Claims = Claims(c, [c.M.Family]) },
		["POST " + R.MemberClaimsAll] = c => new ClaimsResponse { Claims = Claims(c, c.M.Visible) },
		["POST " + R.MemberClaimDetail] = c =>
		{
			var claim = Claim(c, c.Read<ClaimDetailsRequest>());
			return new ClaimDetailsResponse { ClaimType = claim.ClaimType, DisplayClaimId = claim.DisplayClaimId, InfoIsAgeRestricted = claim.InfoIsAgeRestricted, ClaimLines = claim.ClaimLines };
		},
		["POST " + R.MemberClaimDocInfo] = c => Claim(c, c.Read<ClaimDetailsRequest>()) is { Status: not "Pending" } claim
			? new ClaimDocInfoResponse { Eob = new ClaimDocumentDto { IsFound = true, DisplayText = "Explanation of Benefits", Type = "EOB", DocKey = "EOB-" + claim.ClaimId, DocType = "EOB" }, Adl = new ClaimDocumentDto { IsFound = false } }
			: new ClaimDocInfoResponse { Eob = new ClaimDocumentDto { IsFound = false }, Adl = new ClaimDocumentDto { IsFound = false } },
		["GET " + R.MemberClaimGetDocument] = c => VisibleClaims(c, c.M.Visible).FirstOrDefault(x => "EOB-" + x.ClaimId == c.Header("x-bradadex-docKey") && x.Status != "Pending") is { } claim
			? Results.File(BackendServer.Pdf("Explanation of Benefits", $"Claim {claim.DisplayClaimId} for {claim.MemberName}", $"Provider: {claim.ProviderName}", $"Date of service: {claim.DateOfService}",
				$"Billed: {Usd(claim.TotalBilled)}   Plan paid: {Usd(claim.PlanPaidAmount)}   You owe: {Usd(claim.YourCost)}"), "application/pdf", "EOB.pdf")
			: throw Fail(404, "No document for this key."),

		// Secure messages
		["GET " + R.GetInboxThreads] = c => Threads(c, false, null),
		["POST " + R.GetInboxThreads] = c => Threads(c, false, c.Read<GetMessagesRequest>().ViewableMemberIds),
		["GET " + R.GetArchiveThreads] = c => Threads(c, true, null),
		["POST " + R.GetArchiveThreads] = c => Threads(c, true, c.Read<GetMessagesRequest>().ViewableMemberIds),
		["GET " + R.GetThreads] = c => Threads(c, string.Equals(c.Q("threadFolder"), "archive", StringComparison.OrdinalIgnoreCase), null, c.QInt("page"), c.QInt("count"), c.Q("orderBy")),
		["GET " + R.GetMessagesByThread] = c =>
		{
			var t = Thread(c, c.Q("threadId"));
			var thread = new MessageThreadDto
			{
				Topic = t.Topic, InquireForName = t.RegardingForName, RegardingMpi = t.RegardingMpi, IsFavorite = t.IsFavorite == true, IsArchived = t.IsArchived == true, Messages = t.Messages,
				Attachments = t.Messages.SelectMany(m => m.Attachments ?? []).ToList(), HasNewMessage = t.Messages.Any(m => m.IsNew == true), MessageAlerts = [],
			};
			return new BradadexResult_getThreadMessagesResult { Data = new GetThreadMessagesResult { Threads = thread }, IsSuccessful = true };
		},
		["POST " + R.CreateThread] = c =>
		{
			var b = c.Read<CreateMessageThreadBody>();
			return new BradadexResult_CreateThreadResult { Data = new CreateMessageThreadResult { CreatedThreadId = CreateThread(c, c.Person(b.RegardingMpi), b.Topic, b.Body, b.Attachments) }, IsSuccessful = true };
		},
		["POST " + R.CreateThreadWithText] = c => new BradadexResult_string { Data = CreateThread(c, c.Person(c.Q("regardingMemberId")), c.Q("topic"), c.Q("body"), null), IsSuccessful = true },
		["POST " + R.SendMessage] = c =>
		{
			var b = c.Read<ReplyMessageBody>();
			return Reply(c, b.ThreadId, b.Body, b.Attachments);
		},
		["POST " + R.SendMessageWithText] = c => Reply(c, c.Q("threadId"), c.Q("body"), null),
		["POST " + R.ArchiveMessageThread] = c =>
		{
			var b = c.Read<ArchiveThreadMessageBody>();
			return new BradadexResult_archiveThreadsResult { Data = UpdateThreads(c, b.ThreadIds, t => t.IsArchived = b.UpdateValue), IsSuccessful = true };
		},
		["PUT " + R.UpdateThreadsMobile] = c => UpdateThreads(c),
		["PUT " + R.UpdateThreads] = c => UpdateThreads(c),

		// Document center
		["GET " + R.CanSeeDocumentCenter] = c => new BradadexResult_boolean { Data = c.M.Family.Plans?.Count > 0, IsSuccessful = true },
		["POST " + R.GetDocuments] = c => Documents(c, c.Person(c.Read<GetDocumentsRequest>().RegardingMpi) ?? throw Fail(403, "Not a member of this account.")),
		["POST " + R.DownloadDocument] = c =>
		{
			var id = c.Read<DownloadDocumentRequest>().DocumentId;
			// A message attachment is a document too: its file is the answer.
			if (c.M.Threads.Where(t => c.Person(t.RegardingMpi) != null).SelectMany(t => t.Messages).SelectMany(m => m.Attachments ?? []).FirstOrDefault(a => a.Id == id) is { } attachment)
				return new BradadexResult_downloadDocumentResult { Data = new DownloadDocumentResult { Document = attachment.File }, IsSuccessful = true };
			var doc = c.M.Documents.FirstOrDefault(d => d.Id == id && c.Person(d.Mpi) != null) ?? throw Fail(404, "No such document.");
			doc.IsNew = false;
			return new BradadexResult_downloadDocumentResult { Data = new DownloadDocumentResult { Document = BackendServer.Pdf(doc.Name, doc.DocumentCategory, $"Created {doc.CreatedDate:MM/dd/yyyy}") }, IsSuccessful = true };
		},

		// Payments and billing
		["GET " + R.GetPaymentStatements] = c => new BradadexResult_getPaymentStatementsResult { Data = new GetPaymentStatementsResult { Statements = c.M.Statements.ToList<StatementSummaryDto>() }, IsSuccessful = true },
		["GET " + R.GetPaymentStatementsV3] = c => new BradadexResult_getPaymentStatementsResultV3 { Data = new GetPaymentStatementsResultV3 { Statements = c.M.Statements }, IsSuccessful = true },
		["GET " + R.GetPaymentBalanceHistory] = c =>
		{
			var (billing, since) = Billing(c);
			var data = new GetPaymentBalanceHistoryResult { PaymentHistory = Recent(billing.PaymentHistory, p => p.PaymentDate, since, c), BillingInvoiceHistory = Recent(billing.BillingInvoiceHistory, i => i.CreationDate, since, c) };
			return new BradadexResult_getPaymentBalanceHistoryResult { Data = data, IsSuccessful = true };
		},
		["GET " + R.GetPaymentHistory] = c =>
		{
			var (billing, since) = Billing(c);
			return new BradadexResult_getPaymentHistoryResult { Data = new GetPaymentHistoryResult { PaymentHistoryList = Recent(billing.PaymentHistory, p => p.PaymentDate, since, c) }, IsSuccessful = true };
		},
		["GET " + R.GetPaymentInvoice] = c => c.M.Billing.Values.SelectMany(b => b.BillingInvoiceHistory ?? []).FirstOrDefault(i => i.InvoiceNumber == c.Q("invoiceNumber")) is { } invoice
			? new BradadexResult_downloadDocumentResult { Data = new DownloadDocumentResult { Document = BackendServer.Pdf($"Invoice {invoice.InvoiceNumber}", $"Billed to {c.HolderName}", $"Amount: {Usd(invoice.InvoiceAmount)}   Balance: {Usd(invoice.Balance)}", $"Due {invoice.DueDate:MM/dd/yyyy}") }, IsSuccessful = true }
			: throw Fail(404, "No such invoice."),
		["GET " + R.InstamedPaymentToken] = c => new BradadexResult_string { Data = SsoToken(c), IsSuccessful = true },
		["GET " + R.InstamedPaymentTokens] = c => new BradadexResult_multiSSOTokenDto { Data = new MultiSSOTokenDto { AutoPaySSOToken = SsoToken(c), ManageWalletSSOToken = SsoToken(c), MakePaymentSSOToken = SsoToken(c) }, IsSuccessful = true },

		// Profile, contact details and communication preferences
		["GET " + R.GetProfileAndSettings] = c => new BradadexResult_GetProfileAndSettings { Data = c.M.Profile, IsSuccessful = c.M.Profile != null },
		["PUT " + R.UpdateProfileAndSettings] = c => UpdateProfile(c, c.Read<UpdateProfileAndSettingsRequest>()),
		["GET " + R.CommunicationPreferencesV2] = c => c.M.CommunicationPreferences,
		["PUT " + R.EmailUpdate] = c =>
		{
			var email = c.Read<EmailModel>().Email;
			if (email?.Contains('@') != true)
				return false;
			UpdateProfile(c, new UpdateProfileAndSettingsRequest { Email = email });
			return true;
		},
		["PUT " + R.AddressUpdate] = c => UpdateAddress(c, c.Read<UpdateAddressDetails>()),
		["PUT " + R.AddressUpdateV2] = c => UpdateAddress(c, c.Read<UpdateAddressDetails>()),
		["GET " + R.GetAddressStates] = c => new BradadexResult_getAddressStatesResult { Data = new GetAddressStatesResult { AddressStates = c.Store.AddressStates }, IsSuccessful = true },
		["PUT " + R.UpdateTransactionalPreferences] = c =>
		{
			var selection = c.Read<TransactionalMemberPreferenceSelectionBody>().TransactionalMemberPreferenceSelection;
			var preference = c.M.CommunicationPreferences?.TransactionalPreferences?.FirstOrDefault(p => selection != null && (p.Id == selection.Id || p.PreferenceKey == selection.PreferenceKey));
			var method = preference?.AvailableMethodsOfCommunication?.FirstOrDefault(m => m.Key == selection.SelectedMethodOfCommunicationId);
			if (method == null)
				return false;
			(preference.SelectedMethodOfCommunicationId, preference.SelectedMethodOfCommunicationName, preference.ModifiedDate) = (method.Key, method.Value, Today());
			return true;
		},
		["PUT " + R.UpdateCommercialPreferences] = c =>
		{
			var selection = c.Read<CommercialMemberPreferenceSelectionBody>().CommercialMemberPreferenceSelection;
			var preference = c.M.CommunicationPreferences?.CommercialPreference;
			if (selection?.Options == null || preference == null || (selection.Id != null && selection.Id != preference.Id))
				return false;
			(preference.Options, preference.ModifiedDate) = (selection.Options, Today());
			return true;
		},
		["PUT " + R.UpdateDisplayLanguagePreference] = c => c.Q("language") is { Length: 2 } language && SetLanguage(c.M, language.ToUpperInvariant()),
		["GET " + R.PortalNavigationFunction] = c => new BradadexResult_portalNavigationResult { Data = new PortalNavigationResult { Language = c.M.Profile?.LanguageSection?.FacetsLanguage ?? "EN" }, IsSuccessful = true },

		// Deductibles, preventive care, well-being
		["GET " + R.GetDeductibleLimits] = c => c.M.DeductiblesAndLimits,
		["GET " + R.GetDeductibleLimitsFromApi] = c => c.M.DeductiblesAndLimits,
		["GET " + R.DeductiblesLimitsDashboard] = c => new BradadexResult_deductiblesLimitsDashboardResult { Data = new DeductiblesLimitsDashboardResultDto { DeductiblesAndLimits = c.M.DeductiblesAndLimits }, IsSuccessful = true },
		["GET " + R.GetPreventiveCareReminders] = c => new BradadexResult_getPreventiveCareRemindersResult { Data = new GetPreventiveCareRemindersResult { Members = c.M.PreventiveCare.Where(p => c.Person(p.MemberId) != null).ToList() }, IsSuccessful = true },
		["GET " + R.PreventiveCareReminders] = c => c.M.PreventiveCare.Where(p => c.Person(p.MemberId) != null).ToList(),
		["GET " + R.WellnessAlertsThruDate] = c => new WellnessAlertThruDate { AsOfDate = c.M.WellnessAlertsThruDate },
		["GET " + R.Wellbeing] = c => new BradadexResult_getWellbeingResult { Data = c.M.Wellbeing, IsSuccessful = c.M.Wellbeing != null },
		["GET " + R.WellbeingLimits] = c => new BradadexResult_getWellbeingLimitsResult { Data = new GetWellbeingLimitsResult { WellBeingLimits = c.M.WellbeingLimits }, IsSuccessful = true },
		["GET " + R.WellbeingReimbursement] = c => new BradadexResult_getWellbeingReimbursementResult { Data = c.M.WellbeingReimbursement ?? new GetWellbeingReimbursementResult { EligibleForFinicalReimbursement = false, ReimbursementInfo = [] }, IsSuccessful = true },
		["POST " + R.CreateWellbeingClaim] = c => new BradadexResult_CreateWellbeingClaimInitialResult { Data = new CreateWellbeingClaimInitialResult { StatusUrl = CreateWellbeingClaim(c, c.Read<CreateWellbeingClaimRequestDto>()) }, IsSuccessful = true },
		["GET " + R.GetClaimId] = c =>
		{
			var id = c.Q("statusUrl")?.TrimEnd('/').Split('/').Last() ?? "";
			var request = c.M.WellbeingRequests.GetValueOrDefault(id) ?? throw Fail(404, "No reimbursement request at this status address.");
			var ids = request.Date.Year == DateTime.Today.Year ? new GetClaimIDResultData { CurrentYearClaimId = id } : new GetClaimIDResultData { PreviousYearClaimId = id };
			return new BradadexResult_GetClaimIDResult { Data = new GetClaimIDResult { Output = new GetClaimIDResultOutput { IsSuccessful = true, Data = ids } }, IsSuccessful = true };
		},

		// Nations benefits card and customer care
		["GET " + R.GetBalance] = c => new BradadexResult_getBalanceResult { Data = new GetBalanceResult { Benefits = c.M.NationsBalances ?? throw Fail(404, "No Nations benefits card.") }, IsSuccessful = true },
		["POST " + R.GetTransactions] = c =>
		{
			var r = c.Read<GetTransactionsRequest>();
			DateTime? Date(string text) => string.IsNullOrEmpty(text) ? null : DateTime.TryParse(text, CultureInfo.InvariantCulture, DateTimeStyles.None, out var day) ? day.Date : throw Fail(400, "Dates are yyyy-MM-dd.");
			var (from, to) = (Date(r.FromDate), Date(r.ToDate));
			var transactions = c.M.NationsTransactions.Where(t => t.TransactionDate?.Date is { } day && (from == null || day >= from) && (to == null || day <= to)).OrderByDescending(t => t.TransactionDate);
			return new BradadexResult_getTransactionResult { Data = new GetTransactionResult { Transactions = transactions.ToList() }, IsSuccessful = true };
		},
		["GET " + R.CustomerCarePhoneNumber] = c => new CustomerCarePhoneNumber { PhoneNumber = c.Store.CustomerCarePhoneNumber },

		// Pharmacy (CVS Caremark calls made through the portal)
		["POST " + R.CvsMemberInfo] = c => CvsMemberInfo(c, c.Read<CvsMemberInfoRequest>()),
		["POST " + R.CvsFindADrug] = c =>
		{
			var r = c.Read<CvsFindADrugRequest>();
			CvsPerson(c, r.MemberToken);
			var name = r.DrugName?.Trim() ?? "";
			List<FindADrugDto> drugs = name.Length < 2 ? [] : c.Store.Drugs.Where(d => new[] { d.BrandDrug?.DrugName, d.GenericDrug?.DrugName, d.GenericDrug?.GenericName }.Any(n => n?.Contains(name, StringComparison.OrdinalIgnoreCase) == true)).ToList();
			return new BradadexResult_cvsFindADrugResult { Data = new CvsFindADrugResultDto { Drugs = drugs }, IsSuccessful = true };
		},
		["POST " + R.CvsPriceADrug] = c => PriceDrug(c, c.Read<CvsPriceADrugRequest>()),
		["POST " + R.CvsRetrievePrimary] = c =>
		{
			CvsPerson(c, c.Read<CvsRetrievePrimaryRequest>().MemberToken);
			var primary = c.Store.Pharmacies.FirstOrDefault(p => p.PharmacyId == c.M.Cvs.PrimaryPharmacyId);
			return new BradadexResult_cvsRetrievePrimaryResult { Data = new CvsRetrievePrimaryResultDto { PrimaryPharmacy = primary == null ? null : Copy<CvsPrimaryPharmacyDto>(primary, new { isMemberChosen = true }) }, IsSuccessful = true };
		},
		["POST " + R.CvsSetPrimary] = c =>
		{
			var r = c.Read<CvsSetPrimaryRequest>();
			CvsPerson(c, r.MemberToken);
			if (!c.Store.Pharmacies.Any(p => p.PharmacyId == r.PharmacyId))
				return new BradadexResult_cvsSetPrimaryResult { IsSuccessful = false, Status = BradadexResult_cvsSetPrimaryResultStatus.NotFound, Errors = ["No such pharmacy."] };
			c.M.Cvs.PrimaryPharmacyId = r.PharmacyId;
			return new BradadexResult_cvsSetPrimaryResult { Data = r.PharmacyId, IsSuccessful = true };
		},
		["POST " + R.FindPharmacy] = c =>
		{
			var r = c.Read<CvsFindPharmacyRequest>();
			CvsPerson(c, r.MemberToken);
			return new BradadexResult_cvsFindPharmacyResult { Data = new CvsFindPharmacyResultDto { Pharmacies = FindPharmacies(c, r) }, IsSuccessful = true };
		},

		// Onboarding and push notifications
		["GET " + R.GetOnboardingNavigation] = c => new BradadexResult_onboardingNavigationResponse { Data = c.M.Onboarding ?? new OnboardingNavigationResponse { ShouldViewOnboarding = false, NeedsPcP = false }, IsSuccessful = true },
		["PUT " + R.UpdateOnboardingTask] = c =>
		{
			var r = c.Read<OnboardingTaskUpdateRequest>();
			if (r.OnboardingTask == "Onboarding" && c.M.Onboarding != null)
				c.M.Onboarding.ShouldViewOnboarding = !r.IsComplete;
			return null;
		},
		["POST " + R.RegisterDevice] = c =>
		{
			var r = c.Read<RegisterDeviceRequest>();
			if (string.IsNullOrEmpty(r.DeviceToken))
				throw Fail(400, "A device token is required.");
			c.M.Devices.RemoveAll(d => d.InstallationId == r.InstallationId);
			c.M.Devices.Add(r);
			return new RegisterDeviceResult { Registered = true };
		},
	};

	public static void MapMemberPortalApi(this WebApplication app)
	{
		app.Map(BasePath + "{route}", async (HttpContext http, string route, MemberStore store) =>
		{
			if (!Routes.TryGetValue($"{http.Request.Method} {route}", out var handler))
				return Results.NotFound();
			var member = store.FindByMpi((string)BackendServer.BearerClaims(http.Request)?["patient"]);
			if (member == null && route != R.HealthCheck)
				return Results.StatusCode(StatusCodes.Status401Unauthorized);
			var body = await new StreamReader(http.Request.Body).ReadToEndAsync();
			object answer;
			try
			{
				lock ((object)member ?? store)
					answer = handler(new Call(http, store, member, body));
			}
			catch (Exception e) when (e is CallFailed or JsonException)
			{
				var status = (e as CallFailed)?.Status ?? 400;
				var json = JsonConvert.SerializeObject(new { errors = new[] { e.Message }, isSuccessful = false, status = status == 404 ? "NotFound" : status == 403 ? "Forbidden" : "Failed" });
				return Results.Text(json, "application/json", null, status);
			}
			return answer switch
			{
				IResult result => result,
				null => Results.NoContent(),
				_ => Results.Text(JsonConvert.SerializeObject(answer), "application/json"),
			};
		});
		// The hosted payment page an InstaMed SSO address opens (payment processor stand-in: it takes no payment).
		app.MapGet("/instamed", (string token) => Results.Content($"<html><body><h1>InstaMed payment</h1><p id=\"paymentStatus\">Session {WebUtility.HtmlEncode(token)}</p><button id=\"btnPaymentDone\">Done</button></body></html>", "text/html"));
	}

	private static bool IsActive(MemberPlan plan) =>
		string.Equals(plan.EligibilityStatus, "Active", StringComparison.OrdinalIgnoreCase) && (plan.PlanEndDate == null || plan.PlanEndDate >= DateTimeOffset.Now.Date);

	private static T Copy<T>(object source, object changes = null)
	{
		var json = JObject.FromObject(source);
		if (changes != null)
			json.Merge(JObject.FromObject(changes));
		return json.ToObject<T>();
	}

	/// <summary>MemberInformation(WithPlanInfo) of a family member, from the family record.</summary>
	private static T Info<T>(MemberRecord m, FamilyMemberDto p) => Copy<T>(new
	{
		memberId = p.MemberId, mpi = p.Mpi, firstName = p.FirstName, lastName = p.LastName, patientName = $"{p.FirstName} {p.LastName}",
		subscriberName = $"{m.Family.FirstName} {m.Family.LastName}", dateOfBirth = p.BirthDate, familyRole = p.FamilyRole,
		relationshipCodeDesc = p.IsSubscriber == true ? "Subscriber" : p.FamilyRole, group = m.Family.GroupNumber, groupNumber = m.Family.GroupNumber,
		groupName = m.Family.GroupName, contactInformation = p.ContactInformation ?? m.Family.ContactInformation, coordinationOfBenefits = p.CoordinationOfBenefits ?? [],
		eligibilityStatus = p.Plans?.FirstOrDefault(x => x.ProductCatDesc == "Medical")?.EligibilityStatus ?? "Inactive", isTwelvePlus = p.Age >= 12,
		originalEffectiveDate = p.Plans?.Min(x => x.EligibilityEffectiveDate)?.ToString("MM/dd/yyyy", CultureInfo.InvariantCulture),
		planInfo = p.Plans?.Select(x => new { productCatDesc = x.ProductCatDesc, isCurrentEyeMedProductYear = x.ProductCatDesc == "Vision" && IsActive(x) }),
	});

	/// <summary>The visible members' ID cards whose plan type ("M") or card type ("Medical") is in the comma list (all when none).</summary>
	private static IEnumerable<IdCardDto> IdCards(Call c, string requested)
	{
		var types = requested?.Split(',', StringSplitOptions.TrimEntries | StringSplitOptions.RemoveEmptyEntries);
		return c.M.IdCards.Where(card => c.Person(card.MemberId) != null && (types == null || types.Length == 0
			|| types.Any(t => string.Equals(t, card.PlanType, StringComparison.OrdinalIgnoreCase) || string.Equals(t, card.CardType, StringComparison.OrdinalIgnoreCase))));
	}

	private static IdCardDto WithImages(Call c, IdCardDto card) => Copy<IdCardDto>(card, new
	{
		documents = new[] { "front", "back" }.Select(side => new IdCardDocumentDto { MediaType = "image/png", Name = $"{card.CardType}-{card.MemberId}-{side}.png", Payload = Convert.FromBase64String(c.Store.CardImage) }),
	});

	private static DateTime? Day(string usDate) => DateTime.TryParseExact(usDate, "MM/dd/yyyy", CultureInfo.InvariantCulture, DateTimeStyles.None, out var day) ? day : null;

	private static IEnumerable<ClaimRecord> VisibleClaims(Call c, IEnumerable<FamilyMemberDto> members)
	{
		var ids = members.Select(p => p.MemberId).ToHashSet();
		return c.M.Claims.Where(x => ids.Contains(x.MemberId));
	}

	/// <summary>Claims of the members in the request's date range and type; pending ones only when asked for.</summary>
	private static ICollection<ClaimSummaryDto> Claims(Call c, IEnumerable<FamilyMemberDto> members)
	{
		var r = string.IsNullOrWhiteSpace(c.Body) ? new GetClaimsRequest() : c.Read<GetClaimsRequest>();
		var allTypes = string.IsNullOrEmpty(r.ClaimType) || r.ClaimType.StartsWith("All", StringComparison.OrdinalIgnoreCase);
		return VisibleClaims(c, members)
			.Where(x => allTypes || string.Equals(x.ClaimType, r.ClaimType, StringComparison.OrdinalIgnoreCase))
			.Where(x => r.IncludePendedClaims == true || !string.Equals(x.Status, "Pending", StringComparison.OrdinalIgnoreCase))
			.Where(x => Day(x.DateOfService) is { } day && (r.StartDate == null || day >= r.StartDate.Value.Date) && (r.EndDate == null || day <= r.EndDate.Value.Date))
			.OrderByDescending(x => Day(x.DateOfService)).ToList<ClaimSummaryDto>();
	}

	private static ClaimRecord Claim(Call c, ClaimDetailsRequest r) =>
		VisibleClaims(c, c.M.Visible).FirstOrDefault(x => x.ClaimId == r.ClaimId && (r.MemberId == null || x.MemberId == r.MemberId)) ?? throw Fail(404, "No such claim.");

	/// <summary>Orders by a property given by its JSON name: "name", "createdDate desc" or "-createdDate".</summary>
	private static IEnumerable<T> Order<T>(IEnumerable<T> items, string orderBy)
	{
		var parts = (orderBy ?? "").Trim().Split(' ', StringSplitOptions.RemoveEmptyEntries);
		if (parts.Length == 0)
			return items;
		var descending = parts[0].StartsWith('-') || parts.Skip(1).Any(p => p.Equals("desc", StringComparison.OrdinalIgnoreCase));
		var property = (JsonSerializer.CreateDefault().ContractResolver.ResolveContract(typeof(T)) as JsonObjectContract)?.Properties.GetClosestMatchProperty(parts[0].TrimStart('-'))
			?? throw Fail(400, $"Cannot order by {parts[0]}.");
		Func<T, object> key = item => property.ValueProvider.GetValue(item);
		return descending ? items.OrderByDescending(key) : items.OrderBy(key);
	}

	private static IEnumerable<T> Page<T>(IEnumerable<T> items, int? page, int? count) =>
		count > 0 ? items.Skip((Math.Max(page ?? 1, 1) - 1) * count.Value).Take(count.Value) : items;

	private static BradadexResult_getThreadsResult Threads(Call c, bool archived, ICollection<string> memberIds, int? page = null, int? count = null, string orderBy = null)
	{
		var mpis = c.M.Visible.Where(p => memberIds == null || memberIds.Count == 0 || memberIds.Contains(p.MemberId)).Select(p => p.Mpi).ToHashSet();
		var threads = c.M.Threads.Where(t => (t.IsArchived == true) == archived && mpis.Contains(t.RegardingMpi)).Select(Refresh);
		threads = orderBy == null ? threads.OrderByDescending(t => t.LastMessageDate) : Order(threads, orderBy);
		return new BradadexResult_getThreadsResult { Data = new GetThreadsResult { Threads = new ThreadPaginationDto { Values = Page(threads, page, count).ToList<ThreadDto>() } }, IsSuccessful = true };
	}

	/// <summary>Brings the summary fields of a thread up to date with its messages.</summary>
	private static ThreadRecord Refresh(ThreadRecord t)
	{
		var last = t.Messages.LastOrDefault();
		t.MessagePreview = last?.MessageBody is { Length: > 80 } text ? text[..80] + "..." : last?.MessageBody;
		t.LastMessageDate = last?.Timestamp;
		t.HasNewMessage = t.Messages.Any(m => m.IsNew == true);
		t.HasAttachments = t.Messages.Any(m => m.Attachments?.Count > 0);
		return t;
	}

	private static ThreadRecord Thread(Call c, string threadId) =>
		c.M.Threads.FirstOrDefault(t => t.Id == threadId && c.Person(t.RegardingMpi) != null) ?? throw Fail(404, "No such thread.");

	private static MessagesDto Message(Call c, string body, ICollection<AttachmentsDto> attachments) => new()
	{
		Id = c.Store.NewId("MSG"), IsNew = false, IsFromUser = true, AuthorName = c.HolderName, Timestamp = DateTimeOffset.Now,
		MessageBody = string.IsNullOrWhiteSpace(body) ? throw Fail(400, "A message needs a body.") : body,
		Attachments = attachments?.Select(a => new AttachmentsDto { Id = a.Id ?? c.Store.NewId("ATT"), Name = a.Name, File = a.File, Status = "Ok" }).ToList() ?? [],
	};

	private static string CreateThread(Call c, FamilyMemberDto regarding, string topic, string body, ICollection<AttachmentsDto> attachments)
	{
		if (regarding == null || string.IsNullOrWhiteSpace(topic))
			throw Fail(400, "A new thread needs a topic and a member of this account.");
		var thread = new ThreadRecord
		{
			Id = c.Store.NewId("T"), Topic = topic, RegardingMpi = regarding.Mpi, RegardingForName = $"{regarding.FirstName} {regarding.LastName}",
			IsFavorite = false, IsArchived = false, IsActive = true, Messages = [Message(c, body, attachments)],
		};
		c.M.Threads.Add(Refresh(thread));
		return thread.Id;
	}

	private static object Reply(Call c, string threadId, string body, ICollection<AttachmentsDto> attachments)
	{
		var thread = Thread(c, threadId);
		thread.Messages.Add(Message(c, body, attachments));
		thread.IsArchived = false;
		return null;
	}

	/// <summary>Applies a change to the account's threads among the ids; answers how many changed.</summary>
	private static int UpdateThreads(Call c, ICollection<string> ids, Action<ThreadRecord> change)
	{
		var threads = c.M.Threads.Where(t => ids?.Contains(t.Id) == true && c.Person(t.RegardingMpi) != null).ToList();
		if (threads.Count == 0)
			throw Fail(404, "No such thread.");
		threads.ForEach(change);
		return threads.Count;
	}

	/// <summary>update-threads(-mobile)?type=viewed|favorite: marks the threads' messages read, or stars the threads.</summary>
	private static object UpdateThreads(Call c)
	{
		var r = c.Read<UpdateThreadsRequest>();
		Action<ThreadRecord> change = c.Q("type")?.ToLowerInvariant() switch
		{
			"viewed" => t => t.Messages.ForEach(m => m.IsNew = !r.UpdateValue),
			"favorite" => t => t.IsFavorite = r.UpdateValue,
			_ => throw Fail(400, "The type is viewed or favorite."),
		};
		UpdateThreads(c, r.ThreadIds, change);
		return null;
	}

	/// <summary>A member's documents, ordered (orderBy, newest first by default) and paged (page from 1, count).</summary>
	private static BradadexResult_getDocumentsResult Documents(Call c, FamilyMemberDto person)
	{
		var (page, count, orderBy) = (Math.Max(c.QInt("page") ?? 1, 1), c.QInt("count"), c.Q("orderBy"));
		var documents = Order(c.M.Documents.Where(d => d.Mpi == person.Mpi), orderBy ?? "createdDate desc").ToList();
		var pages = count > 0 ? (documents.Count + count.Value - 1) / count.Value : 1;
		string Link(int p) => $"{R.GetDocuments}?page={p}" + (count > 0 ? $"&count={count}" : "") + (orderBy != null ? "&orderBy=" + Uri.EscapeDataString(orderBy) : "");
		return new BradadexResult_getDocumentsResult
		{
			Data = new GetDocumentsResult
			{
				Documents = Page(documents, page, count).ToList<DocumentDto>(), TotalCount = documents.Count,
				Links = new LinksDto { First = Link(1), Last = Link(Math.Max(pages, 1)), Next = page < pages ? Link(page + 1) : null, Previous = page > 1 ? Link(Math.Min(page - 1, Math.Max(pages, 1))) : null },
			},
			IsSuccessful = true,
		};
	}

	/// <summary>A payment page token for a statement of the member (?paymentIdentifier, and ?invoiceNumber when given).</summary>
	private static string SsoToken(Call c) =>
		c.M.Statements.Any(s => s.PaymentIdentifier == c.Q("paymentIdentifier") && (c.Q("invoiceNumber") == null || s.InvoiceNumber == c.Q("invoiceNumber")))
			? $"{c.Http.Request.Scheme}://{c.Http.Request.Host}/instamed?token=sso-{Guid.NewGuid():N}" : throw Fail(404, "No statement for this payment identifier and invoice.");

	private static string Today() => DateTime.Today.ToString("MM/dd/yyyy", CultureInfo.InvariantCulture);

	private static string Usd(double? amount) => (amount ?? 0).ToString("$#,0.00", CultureInfo.InvariantCulture);

	/// <summary>Billing of ?identifier, and since when to list it: count months back (countType=month), else the last count entries.</summary>
	private static (GetPaymentBalanceHistoryResult, DateTimeOffset?) Billing(Call c) =>
		(c.M.Billing.GetValueOrDefault(c.Q("identifier") ?? "") ?? throw Fail(404, "No billing for this payment identifier."),
		 string.Equals(c.Q("countType"), "month", StringComparison.OrdinalIgnoreCase) && c.QInt("count") is { } months ? DateTimeOffset.Now.Date.AddMonths(-months) : null);

	private static List<T> Recent<T>(IEnumerable<T> items, Func<T, DateTimeOffset?> date, DateTimeOffset? since, Call c)
	{
		var newest = (items ?? []).OrderByDescending(date);
		return (since != null ? newest.Where(i => date(i) >= since) : c.QInt("count") is { } count ? newest.Take(count) : newest).ToList();
	}

	private static object UpdateProfile(Call c, UpdateProfileAndSettingsRequest r)
	{
		var (profile, prefs) = (c.M.Profile ?? throw Fail(404, "No profile."), c.M.CommunicationPreferences);
		profile.ContactInformation ??= new ContactInformationSection();
		profile.CommunicationPreferences ??= new CommunicationPreferencesSection();
		if (r.Email != null)
		{
			if (!r.Email.Contains('@'))
				throw Fail(400, "Not an e-mail address.");
			profile.ContactInformation.CommunicationEmail = r.Email;
			if (prefs != null)
				prefs.Email = r.Email;
		}
		if (r.PortalContactInformation is { } phones)
		{
			profile.ContactInformation.PrimaryPhone = new Phone { PhoneNumber = phones.PrimaryPhone, PhoneType = phones.PrimaryPhoneType?.ToString() };
			profile.ContactInformation.SecondaryPhone = string.IsNullOrEmpty(phones.AlternatePhone) ? null : new Phone { PhoneNumber = phones.AlternatePhone, PhoneType = phones.AlternatePhoneType?.ToString() };
			if (prefs != null)
				prefs.PortalContactInformation = phones;
		}
		if (r.PlanInfoAndDocs is { } planInfo)
		{
			profile.CommunicationPreferences.PlanInformationAndDocs = planInfo.ToString();
			if (prefs != null)
				prefs.PlanInfo = new PlanInformation { PlanInfoAndDocs = planInfo, PlanInfoAndDocsLastUpdated = DateTimeOffset.Now };
		}
		if (r.SmsConsentStatus is { } sms)
			profile.CommunicationPreferences.SmsConsent = new SmsConsent { SmsConsentStatus = sms, SmsConsentStatusLastUpdated = DateTimeOffset.Now };
		if (prefs != null)
			prefs.SmsConsent = profile.CommunicationPreferences.SmsConsent;
		var insights = profile.CommunicationPreferences.UpdatesAndInsights ??= new UpdatesAndInsights();
		insights.CareManagementMoC = r.CareManagementMoC ?? insights.CareManagementMoC;
		insights.EducationAndResourcesMoC = r.EducationAndResourcesMoC ?? insights.EducationAndResourcesMoC;
		insights.EventsAndPromotionsMoC = r.EventsAndPromotionsMoC ?? insights.EventsAndPromotionsMoC;
		insights.ProviderFeedbackMoC = r.ProviderFeedbackMoC ?? insights.ProviderFeedbackMoC;
		return null;
	}

	/// <summary>Home and/or mailing address (and their phones); false when an address is incomplete or its state unknown.</summary>
	private static bool UpdateAddress(Call c, UpdateAddressDetails r)
	{
		bool Valid(Address a) => a == null || (!string.IsNullOrWhiteSpace(a.Line1) && !string.IsNullOrWhiteSpace(a.City)
			&& c.Store.AddressStates.Any(s => s.Abbreviation == a.State) && System.Text.RegularExpressions.Regex.IsMatch(a.ZipCode ?? "", @"^\d{5}(-\d{4})?$"));
		if ((r.HomeAddress == null && r.MailingAddress == null) || !Valid(r.HomeAddress) || !Valid(r.MailingAddress))
			return false;
		var (contact, prefs) = (c.M.Profile.ContactInformation ??= new ContactInformationSection(), c.M.CommunicationPreferences);
		if (r.HomeAddress is { } home)
		{
			contact.HomeAddress = home;
			c.M.Family.ContactInformation = new ContactInformationFull { City = home.City, State = home.State, County = home.County };
			if (prefs != null)
				(prefs.HomeAddress, prefs.PhoneNumber) = (home, r.HomePhone ?? prefs.PhoneNumber);
		}
		if (r.MailingAddress is { } mailing)
		{
			contact.MailingAddress = mailing;
			if (prefs != null)
				(prefs.MailingAddress, prefs.MailingAddressPhoneNumber) = (mailing, r.MailingPhone ?? prefs.MailingAddressPhoneNumber);
		}
		return true;
	}

	private static bool SetLanguage(MemberRecord m, string language)
	{
		if (m.Profile != null)
			(m.Profile.LanguageSection ??= new LanguageSection()).FacetsLanguage = language;
		if (m.CommunicationPreferences != null)
			m.CommunicationPreferences.FacetsLanguage = language;
		return true;
	}

	/// <summary>Keeps a reimbursement request and files it as a pending well-being claim; answers its status address.</summary>
	private static string CreateWellbeingClaim(Call c, CreateWellbeingClaimRequestDto r)
	{
		if (c.M.WellbeingReimbursement?.EligibleForFinicalReimbursement != true)
			throw Fail(403, "Not eligible for well-being reimbursements.");
		if (!r.AcceptTermsAndConditions || r.Cost <= 0 || string.IsNullOrWhiteSpace(r.Category) || string.IsNullOrWhiteSpace(r.Signature))
			throw Fail(400, "A request needs accepted terms, a category, a cost and a signature.");
		var id = c.Store.NewId("WB");
		c.M.WellbeingRequests[id] = r;
		var date = r.Date.Date.ToString("MM/dd/yyyy", CultureInfo.InvariantCulture);
		c.M.Claims.Add(new ClaimRecord
		{
			ClaimId = id, DisplayClaimId = id, MemberId = c.M.Family.MemberId, GroupId = c.M.Family.GroupNumber, ClaimType = "Wellbeing", Relationship = "Subscriber",
			ProviderName = r.Category, MemberName = c.HolderName, DateOfService = date, Status = "Pending", Source = "HDOLLAR", IsCurrentPlanYear = r.Date.Year == DateTime.Today.Year,
			TotalBilled = r.Cost, YourCost = 0, PlanPaidAmount = 0,
			ClaimLines = [new ClaimLineItemDto { ClaimType = "Wellbeing", SequenceNumber = "1", ProcedureDescription = r.Description ?? r.Category, BilledAmount = r.Cost, StartDate = date, EndDate = date }],
		});
		return $"{c.Http.Request.Scheme}://{c.Http.Request.Host}/my-api/wellbeing-claim-status/{id}";
	}

	/// <summary>The CVS member token names a family member: "cvs-" + member id.</summary>
	private static FamilyMemberDto CvsPerson(Call c, string memberToken) =>
		c.M.Cvs != null && memberToken?.StartsWith("cvs-") == true ? c.Person(memberToken[4..]) ?? throw Fail(400, "Unknown member token.") : throw Fail(400, "Unknown member token.");

	private static BradadexResult_cvsMemberInfoResult CvsMemberInfo(Call c, CvsMemberInfoRequest r)
	{
		var person = c.Person(r.MemberId);
		var found = c.M.Cvs != null && person != null && string.Equals(person.LastName, r.LastName, StringComparison.OrdinalIgnoreCase)
			&& Day(person.BirthDate)?.ToString("yyyy-MM-dd") == r.DateOfBirth && person.Plans?.Any(IsActive) == true;
		return found
			? new BradadexResult_cvsMemberInfoResult { Data = new CvsMemberInfoResultDto { MemberToken = "cvs-" + person.MemberId, PlanId = c.M.Cvs.PlanId, IndexId = c.M.Cvs.IndexId }, IsSuccessful = true }
			: new BradadexResult_cvsMemberInfoResult { IsSuccessful = false, Status = BradadexResult_cvsMemberInfoResultStatus.NotFound, Errors = ["No pharmacy coverage for this member."] };
	}

	/// <summary>Prices the drug (brand and generic) whose NDC is asked: at retail for the days asked, by mail for 90 days.</summary>
	private static BradadexResult_cvsPriceADrugResult PriceDrug(Call c, CvsPriceADrugRequest r)
	{
		CvsPerson(c, r.MemberToken);
		var drug = c.Store.Drugs.FirstOrDefault(d => new[] { d.BrandDrug, d.GenericDrug }.Any(i => i?.RetailDrug?.NdcId == r.NdcId || i?.MailDrug?.NdcId == r.NdcId))
			?? throw Fail(404, "No drug with this NDC.");
		DrugPriceDto Price(SubDrugInfoDto sub, int days, bool mail)
		{
			if (sub?.NdcId == null || !c.Store.DrugPrices.TryGetValue(sub.NdcId, out var price))
				return null;
			var usualDays = int.TryParse(sub.CommonDaysSupply, out var d) && d > 0 ? d : 30;
			var quantity = (r.TotalQuantity > 0 && !mail ? r.TotalQuantity.Value : (int)double.Parse(sub.CommonDispensedQuantity ?? "30", CultureInfo.InvariantCulture)) * days / usualDays;
			var total = price.UnitCost * quantity;
			var copay = Math.Min(total, mail ? price.MailCopay : price.RetailCopay * Math.Ceiling(days / 30.0));
			string Money(double v) => v.ToString("F2", CultureInfo.InvariantCulture);
			return new DrugPriceDto
			{
				NdcId = sub.NdcId, DaysSupply = days, TotalQuantity = quantity, TotalDrugCost = Money(total), MemberCopayAmount = Money(copay), CostToday = Money(copay),
				CostEmployer = Money(total - copay), CostAnnual = Money(copay * 365 / days), Deductible = "0.00", RejectMessage = [],
			};
		}
		PriceADrugDto Prices(FindADrugInfoDto info) => info == null ? null : new PriceADrugDto
		{
			DrugName = info.DrugName, DrugForm = info.DrugForm, DrugStrength = info.DrugStrength,
			RetailPrice = Price(info.RetailDrug, int.TryParse(r.DaysSupply, out var days) && days > 0 ? days : 30, false), MailPrice = Price(info.MailDrug, 90, true),
		};
		return new BradadexResult_cvsPriceADrugResult
		{
			Data = new CvsPriceADrugResultDto { StatusCode = "0000", StatusDescription = "Success", Plans = [new CvsPriceADrugPlanDto { PlanId = r.PlanId, BrandDrug = Prices(drug.BrandDrug), GenericDrug = Prices(drug.GenericDrug) }] },
			IsSuccessful = true,
		};
	}

	/// <summary>
	/// Pharmacies within the search radius of the zip code's centre (or in that zip code when its centre is unknown), or in
	/// the city and state asked; nearest first, each with its distance in miles from the zip code or the member's home.
	/// </summary>
	private static ICollection<CvsPharmacyDto> FindPharmacies(Call c, CvsFindPharmacyRequest r)
	{
		var zip = r.Zipcode?.Trim();
		var centre = c.Store.ZipCodes.GetValueOrDefault(zip ?? c.M.Profile?.ContactInformation?.HomeAddress?.ZipCode ?? "");
		double? Miles(CvsPharmacyDto p) => centre == null || !double.TryParse(p.Latitude, CultureInfo.InvariantCulture, out var lat) || !double.TryParse(p.Longitude, CultureInfo.InvariantCulture, out var lon) ? null
			: 3958.8 * 2 * Math.Asin(Math.Sqrt(Math.Pow(Math.Sin((lat - centre[0]) * Math.PI / 360), 2)
				+ Math.Cos(lat * Math.PI / 180) * Math.Cos(centre[0] * Math.PI / 180) * Math.Pow(Math.Sin((lon - centre[1]) * Math.PI / 360), 2)));
		var found = c.Store.Pharmacies.Select(p => (Pharmacy: p, Miles: Miles(p))).Where(x => !string.IsNullOrEmpty(zip)
			? (centre != null ? x.Miles <= c.Store.PharmacySearchRadiusMiles : x.Pharmacy.Zip == zip)
			: string.Equals(x.Pharmacy.City, r.City, StringComparison.OrdinalIgnoreCase) && string.Equals(x.Pharmacy.State, r.State, StringComparison.OrdinalIgnoreCase));
		return found.OrderBy(x => x.Miles ?? 0).Select(x => Copy<CvsPharmacyDto>(x.Pharmacy, new { distance = x.Miles?.ToString("F1", CultureInfo.InvariantCulture) })).ToList();
	}
}
