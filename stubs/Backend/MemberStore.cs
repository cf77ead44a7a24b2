// Stands in for the member portal's data stores: the test members of members.json (family, plans, claims, bills,
// messages, documents, preferences...) read into the member portal models, and kept in memory for the run so that
// what the app writes (messages, addresses, preferences, reimbursement requests) is read back.
using System.Globalization;
using System.Text.RegularExpressions;
using Bradadex.Member.Mobile.Abstractions.MemberPortalModels;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace Bradadex.Backend;

public class MemberStore
{
	[JsonProperty("members")] public Dictionary<string, MemberRecord> Members { get; set; } = new(StringComparer.OrdinalIgnoreCase);
	[JsonProperty("addressStates")] public List<AddressState> AddressStates { get; set; } = new();
	/// <summary>Zip code -> [latitude, longitude], the centres pharmacy searches measure from.</summary>
	[JsonProperty("zipCodes")] public Dictionary<string, double[]> ZipCodes { get; set; } = new();
	[JsonProperty("pharmacySearchRadiusMiles")] public double PharmacySearchRadiusMiles { get; set; } = 10;
	[JsonProperty("pharmacies")] public List<CvsPharmacyDto> Pharmacies { get; set; } = new();
	[JsonProperty("drugs")] public List<FindADrugDto> Drugs { get; set; } = new();
	/// <summary>NDC id -> what a unit costs and what the member pays per 30-day fill.</summary>
	[JsonProperty("drugPrices")] public Dictionary<string, DrugPrice> DrugPrices { get; set; } = new();
	/// <summary>Base64 PNG drawn on the ID card images.</summary>
	[JsonProperty("cardImage")] public string CardImage { get; set; }
	[JsonProperty("customerCarePhoneNumber")] public string CustomerCarePhoneNumber { get; set; }

	private int _nextId = 1000;

	public string NewId(string prefix) => prefix + Interlocked.Increment(ref _nextId);

	/// <summary>The member whose MPI the token's "patient" claim names (the claim LoggedInUser reads), or null.</summary>
	public MemberRecord FindByMpi(string mpi) =>
		string.IsNullOrEmpty(mpi) ? null : Members.Values.FirstOrDefault(m => m.Family?.Mpi == mpi);

	/// <summary>
	/// Reads the data file. Its dates are written relative to "dataDate": every date in it is moved by the days
	/// from dataDate to today, so "last 90 days" and "this plan year" stay true whenever the stand-in runs.
	/// </summary>
	public static MemberStore Load(string path)
	{
		JObject data;
		using (var reader = new JsonTextReader(File.OpenText(path)) { DateParseHandling = DateParseHandling.None })
			data = JObject.Load(reader);
		var shift = DateTime.Today - DateTime.Parse((string)data["dataDate"], CultureInfo.InvariantCulture);
		foreach (var value in data.Descendants().OfType<JValue>().Where(v => v.Type == JTokenType.String))
			value.Value = ShiftDates((string)value.Value, shift);
		var store = data.ToObject<MemberStore>();
		foreach (var (name, member) in store.Members)
		{
			member.Name = name;
			foreach (var attachment in member.Threads.SelectMany(t => t.Messages).SelectMany(m => m.Attachments ?? []))
				attachment.File ??= BackendServer.Pdf(attachment.Name);
		}
		return store;
	}

	private static string ShiftDates(string text, TimeSpan shift)
	{
		var iso = Regex.Match(text, @"^(\d{4}-\d{2}-\d{2})(T.*)?$");
		if (iso.Success)
			return DateTime.Parse(iso.Groups[1].Value, CultureInfo.InvariantCulture).Add(shift).ToString("yyyy-MM-dd") + iso.Groups[2].Value;
		if (DateTime.TryParseExact(text, "MM/dd/yyyy", CultureInfo.InvariantCulture, DateTimeStyles.None, out var us))
			return us.Add(shift).ToString("MM/dd/yyyy", CultureInfo.InvariantCulture);
		return text;
	}
}

/// <summary>One test member (the signed-in account) and everything the portal holds for them and their family.</summary>
public class MemberRecord
{
	[JsonIgnore] public string Name { get; set; }
	/// <summary>Claims a sign-in token for this member carries (UID, FIRST_NAME, ROLE, MEMBERID, patient...).</summary>
	[JsonProperty("identity")] public Dictionary<string, string> Identity { get; set; } = new();
	[JsonProperty("family")] public FamilyDto Family { get; set; }
	[JsonProperty("planInfo")] public List<PlanInfoMinified> PlanInfo { get; set; } = new();
	[JsonProperty("idCards")] public List<IdCardDto> IdCards { get; set; } = new();
	[JsonProperty("claims")] public List<ClaimRecord> Claims { get; set; } = new();
	[JsonProperty("statements")] public List<StatementSummaryDtoV3> Statements { get; set; } = new();
	/// <summary>Payment identifier -> its payments and invoices.</summary>
	[JsonProperty("billing")] public Dictionary<string, GetPaymentBalanceHistoryResult> Billing { get; set; } = new();
	[JsonProperty("threads")] public List<ThreadRecord> Threads { get; set; } = new();
	[JsonProperty("documents")] public List<DocumentRecord> Documents { get; set; } = new();
	[JsonProperty("preventiveCare")] public List<PreventiveCareMember> PreventiveCare { get; set; } = new();
	[JsonProperty("wellnessAlertsThruDate")] public string WellnessAlertsThruDate { get; set; }
	[JsonProperty("deductiblesAndLimits")] public List<DeductiblesAndLimitsResponse> DeductiblesAndLimits { get; set; } = new();
	[JsonProperty("wellbeing")] public WellbeingReimbursementResponse Wellbeing { get; set; }
	[JsonProperty("wellbeingLimits")] public List<WellbeingLimitDto> WellbeingLimits { get; set; } = new();
	[JsonProperty("wellbeingReimbursement")] public GetWellbeingReimbursementResult WellbeingReimbursement { get; set; }
	[JsonProperty("profile")] public GetProfileAndSettingsResult Profile { get; set; }
	[JsonProperty("communicationPreferences")] public CommunicationPreferencesResponse CommunicationPreferences { get; set; }
	[JsonProperty("onboarding")] public OnboardingNavigationResponse Onboarding { get; set; }
	[JsonProperty("cvs")] public CvsRecord Cvs { get; set; }
	/// <summary>Nations benefits card: purse balances and card transactions.</summary>
	[JsonProperty("nationsBalances")] public List<NationsBenefitsDto> NationsBalances { get; set; }
	[JsonProperty("nationsTransactions")] public List<NationsTransactionDto> NationsTransactions { get; set; } = new();

	// Written by the app during the run.
	public List<RegisterDeviceRequest> Devices { get; } = new();
	public Dictionary<string, CreateWellbeingClaimRequestDto> WellbeingRequests { get; } = new();

	/// <summary>The account holder and the family members listed under them.</summary>
	public IEnumerable<FamilyMemberDto> People => new FamilyMemberDto[] { Family }.Concat(Family.FamilyMembers ?? []);

	/// <summary>Whose data the account may see: a subscriber sees the whole family, anyone else only themselves.</summary>
	public IEnumerable<FamilyMemberDto> Visible => Family.IsSubscriber == true ? People : [Family];
}

public class ClaimRecord : ClaimSummaryDto
{
	[JsonProperty("claimLines")] public List<ClaimLineItemDto> ClaimLines { get; set; } = new();
	public bool ShouldSerializeClaimLines() => false;
}

public class ThreadRecord : ThreadDto
{
	[JsonProperty("messages")] public List<MessagesDto> Messages { get; set; } = new();
	public bool ShouldSerializeMessages() => false;
}

public class DocumentRecord : DocumentDto
{
	/// <summary>MPI of the family member the document is about.</summary>
	[JsonProperty("mpi")] public string Mpi { get; set; }
	public bool ShouldSerializeMpi() => false;
}

public class CvsRecord : CvsMemberInfoResultDto
{
	[JsonProperty("primaryPharmacyId")] public string PrimaryPharmacyId { get; set; }
	public bool ShouldSerializePrimaryPharmacyId() => false;
}

public class DrugPrice
{
	[JsonProperty("unitCost")] public double UnitCost { get; set; }
	[JsonProperty("retailCopay")] public double RetailCopay { get; set; }
	[JsonProperty("mailCopay")] public double MailCopay { get; set; }
}
