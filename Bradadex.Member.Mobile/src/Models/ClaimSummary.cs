/*
 * Models one claim in a summary list: raw fields set from outside, plus read-only properties
 * recomputed on each access for processed status, parsed date, source match, age restriction and a
 * localized claim-type label. Equality and hashing cover only the service date, source,
 * age-restriction flag, display id, plan-year flag and the monetary amounts. Identity fields such
 * as ClaimId, MemberId, ClaimType and Status play no part in them.
 */
using System;
using System.Collections.Generic;

namespace Bradadex.Member.Mobile.Models
{
	public class ClaimSummary : IEquatable<ClaimSummary>
	{
		public string ClaimId { get; set; }
		public string MemberId { get; set; }
		public string GroupId { get; set; }

		/// <summary>
		/// Claim Types: Pharmacy, Facility, Dental, Medical
		/// </summary>
		public string ClaimType { get; set; }

		public string FacilityPaidTo { get; set; }
		public string Relationship { get; set; }
		public string ProviderName { get; set; }
		public string MemberName { get; set; }
		public bool? ProviderInNetwork { get; set; }

		public string DateOfService { get; set; }
		public bool IsProcessed
		{
			// Case-insensitive match of Status against "processed"; a null Status is treated as
			// empty and gives false.
			get => (Status ?? "").Equals("processed", StringComparison.OrdinalIgnoreCase);
		}
		public string Status { get; set; }
		public string Source { get; set; }
		public bool? IsCurrentPlanYear { get; set; }
		public DateTime DateOfClaim 
		{
			// Parses DateOfService with the current culture's rules; a null, empty or unparsable
			// value yields DateTime.MinValue instead of throwing.
			get => (DateTime.TryParse(DateOfService,out DateTime result))?result:DateTime.MinValue;
		}
		public string FormattedDateOfClaim
		{
			// With an unparsable date this shows 01/01/0001, and the "/" in the pattern becomes
			// the current culture's date separator.
			get => DateOfClaim.ToString("MM/dd/yyyy");
		}
		public bool IsCVS { 
			// Upper-cases both sides with the invariant culture, giving a case-insensitive match
			// on Source; a null Source makes the left side null and the result false.
			get => Source?.ToUpper(System.Globalization.CultureInfo.InvariantCulture) == "CAREMARK".ToUpper(System.Globalization.CultureInfo.InvariantCulture) ? true : false; 
		}
		public bool? InfoIsAgeRestricted { get; set; }
		public double? DeductibleAmount { get; set; }
		public double? NonCoveredAmount { get; set; }
		public double? CoinsuranceAmount { get; set; }
		public double? DeductionAmount { get; set; }
		public double? CopayAmount { get; set; }
		public double? OtherInsuranceAmount { get; set; }
		public double? BradadexDiscountAmount { get; set; }
		public double? PlanPaidAmount { get; set; }
		public double? YourSavings { get; set; }
		public double? TotalBilled { get; set; }
		public double? YourCost { get; set; }
		public string DisplayClaimId { get; set; }
		/// <summary>
		/// True when InfoIsAgeRestricted is true; otherwise true only if DisplayClaimId contains
		/// "Hidden" in any letter case. Example: flag false or null with DisplayClaimId
		/// "hidden-123" gives true, and a null DisplayClaimId gives false.
		/// </summary>
		public bool IsDependentOver12 { get => InfoIsAgeRestricted == true ? true : DisplayClaimId?.Contains("Hidden", StringComparison.InvariantCultureIgnoreCase) ?? false; }

		public Observables.LocalizedString DisplayClaimType { get; set; }

		public ClaimSummary()
		{
			// The lambda reads ClaimType each time it is invoked, not at construction, so a
			// ClaimType assigned after the constructor, as an object initializer does, is still
			// reflected. The four known types match case-sensitively and map to localized text;
			// any other value is shown as-is and null becomes empty.
			DisplayClaimType = new Observables.LocalizedString(() => ClaimType switch
			{
				"Medical" => Services.LocalizationManager.Current.GetValue("Claims_Type_Medical_Text"),
				"Dental" => Services.LocalizationManager.Current.GetValue("Claims_Type_Dental_Text"),
				"Pharmacy" => Services.LocalizationManager.Current.GetValue("Claims_Type_Pharmacy_Text"),
				"Facility" => Services.LocalizationManager.Current.GetValue("Claims_Type_Facility_Text"),
				_ => ClaimType ?? string.Empty
			});
		}

		#region IEquatable
		public override bool Equals(object obj) => Equals(obj as ClaimSummary);

		public bool Equals(ClaimSummary other)
		{
			if (other is null)
				return false;
			if (other.GetType() != this.GetType())
				return false;

			// Two summaries for different claims compare equal when these fields match, since
			// ClaimId, MemberId, ClaimType and Status are not compared; the hash below uses the
			// same field set, so equal summaries hash alike.
			return DateOfService == other.DateOfService &&
				   Source == other.Source &&
				   InfoIsAgeRestricted == other.InfoIsAgeRestricted &&
				   DisplayClaimId == other.DisplayClaimId &&
				   YourCost == other.YourCost &&
				   TotalBilled == other.TotalBilled &&
				   YourSavings == other.YourSavings &&
				   PlanPaidAmount == other.PlanPaidAmount &&
				   BradadexDiscountAmount == other.BradadexDiscountAmount &&
				   OtherInsuranceAmount == other.OtherInsuranceAmount &&
				   CopayAmount == other.CopayAmount &&
				   DeductionAmount == other.DeductionAmount &&
				   CoinsuranceAmount == other.CoinsuranceAmount &&
				   NonCoveredAmount == other.NonCoveredAmount &&
				   DeductibleAmount == other.DeductibleAmount &&
				   IsCurrentPlanYear == other.IsCurrentPlanYear;
		}

		public override int GetHashCode() => GetHashCode(this);

		public int GetHashCode(ClaimSummary obj)
		{
			// XORs the hashes of non-null fields, starting from 0. Strings hash case-insensitively
			// while Equals is case-sensitive, which still keeps equal objects on equal hashes. obj
			// must be non-null.
			var hashCode = 0;
			if (obj.DateOfService is not null)
				hashCode ^= obj.DateOfService.GetHashCode(StringComparison.OrdinalIgnoreCase);
			if (obj.Source is not null)
				hashCode ^= obj.Source.GetHashCode(StringComparison.OrdinalIgnoreCase);
			if (obj.InfoIsAgeRestricted is not null)
				hashCode ^= obj.InfoIsAgeRestricted.GetHashCode();
			if (obj.DisplayClaimId is not null)
				hashCode ^= obj.DisplayClaimId.GetHashCode(StringComparison.OrdinalIgnoreCase);
			if (obj.YourCost is not null)
				hashCode ^= obj.YourCost.GetHashCode();
			if (obj.TotalBilled is not null)
				hashCode ^= obj.TotalBilled.GetHashCode();
			if (obj.YourSavings is not null)
				hashCode ^= obj.YourSavings.GetHashCode();
			if (obj.PlanPaidAmount is not null)
				hashCode ^= obj.PlanPaidAmount.GetHashCode();
			if (obj.BradadexDiscountAmount is not null)
				hashCode ^= obj.BradadexDiscountAmount.GetHashCode();

			if (obj.OtherInsuranceAmount is not null)
				hashCode ^= obj.OtherInsuranceAmount.GetHashCode();
			if (obj.CopayAmount is not null)
				hashCode ^= obj.CopayAmount.GetHashCode();
			if (obj.DeductionAmount is not null)
				hashCode ^= obj.DeductionAmount.GetHashCode();
			if (obj.CoinsuranceAmount is not null)
				hashCode ^= obj.CoinsuranceAmount.GetHashCode();
			if (obj.NonCoveredAmount is not null)
				hashCode ^= obj.NonCoveredAmount.GetHashCode();
			if (obj.DeductibleAmount is not null)
				hashCode ^= obj.DeductibleAmount.GetHashCode();
			if (obj.IsCurrentPlanYear is not null)
				hashCode ^= obj.IsCurrentPlanYear.GetHashCode();
			return hashCode;
		}

		public static bool operator ==(ClaimSummary left, ClaimSummary right)
		{
			return EqualityComparer<ClaimSummary>.Default.Equals(left, right);
		}

		public static bool operator !=(ClaimSummary left, ClaimSummary right)
		{
			return !(left == right);
		}
		#endregion
	}
}
