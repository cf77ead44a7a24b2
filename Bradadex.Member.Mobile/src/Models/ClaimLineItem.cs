/*
 * Models one line of a claim with its amounts, dates and codes, optional pharmacy, dental and
 * explanation sub-objects, and read-only text derived from them for display. ClaimLineItem,
 * DentalDetails and ExplanationLine give value equality: Equals compares fields, == and != go
 * through EqualityComparer<T>.Default so null operands are settled before Equals runs, and
 * GetHashCode draws on the same data. PharmacyDetails defines no equality, so it compares by
 * object identity wherever the others include it.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace Bradadex.Member.Mobile.Models
{
	/// <summary>
	/// Equal only when the runtime types match exactly and every compared field matches.
	/// DentalDetails compares by value through its own ==, but PharmacyDetails and the
	/// ExplanationLines collection compare by reference, so two items holding separate collections
	/// with identical lines are unequal.
	/// </summary>
	public class ClaimLineItem : IEquatable<ClaimLineItem>
	{
		public string ClaimType { get; set; }

		public float? YourCost { get; set; }
		public string SequenceNumber { get; set; }
		public string ProcedureCode { get; set; }
		public string ProcedureDescription { get; set; }
		public string RevenueCode { get; set; }
		public string RevenueDescription { get; set; }
		public float? BilledAmount { get; set; }
		public float? AllowedAmount { get; set; }
		public float? CopayAmount { get; set; }
		public float? CoinsuranceAmount { get; set; }
		public float? DeductibleAmount { get; set; }
		public float? PaidAmount { get; set; }
		public float? NonCoveredAmountMember { get; set; }
		public float? BradadexDiscountAmount { get; set; }
		public float? OtherInsuranceAmount { get; set; }
		public float? PlanPaidAmount { get; set; }
		public float? OutOfPocketAmount { get; set; }
		public string StartDate { get; set; }
		public string EndDate { get; set; }
		public string DateOfServiceRange { get; set; }

		public PharmacyDetails PharmacyDetails { get; set; }

		public DentalDetails DentalDetails { get; set; }
		public ICollection<ExplanationLine> ExplanationLines { get; set; }

		/// <summary>
		/// First explanation line's Code, or an empty string when ExplanationLines is null or empty
		/// or that Code is null; it is never null, so the hash always includes it.
		/// </summary>
		public string DentalExplanationCode => ExplanationLines?.FirstOrDefault()?.Code ?? string.Empty;
		public string DentalExplanationDescription => ExplanationLines?.FirstOrDefault()?.Description ?? string.Empty;
		/// <summary>
		/// Concatenation turns null parts into empty text, so the result is never null: code "A1"
		/// with description "Exam" gives "A1 Exam", and both null give a single space.
		/// </summary>
		public string ProcedureCodeWithDescription => ProcedureCode + " " + ProcedureDescription;

		#region IEquatable
		public override bool Equals(object obj) => Equals(obj as ClaimLineItem);

		public bool Equals(ClaimLineItem other)
		{
			if (other is null)
				return false;
			// Exact runtime type check, so an instance of a derived class never equals a
			// base-class instance.
			if (other.GetType() != this.GetType())
				return false;
			// Nullable amounts use lifted ==: two nulls are equal, null against a value is not,
			// and floats must match exactly. Strings compare case-sensitively here while the hash
			// ignores case, which stays consistent because equal items still hash alike.
			return YourCost == other.YourCost &&
				   SequenceNumber == other.SequenceNumber &&
				   ProcedureCode == other.ProcedureCode &&
				   ProcedureDescription == other.ProcedureDescription &&
				   RevenueCode == other.RevenueCode &&
				   RevenueDescription == other.RevenueDescription &&
				   BilledAmount == other.BilledAmount &&
				   AllowedAmount == other.AllowedAmount &&
				   CopayAmount == other.CopayAmount &&
				   CoinsuranceAmount == other.CoinsuranceAmount &&
				   DeductibleAmount == other.DeductibleAmount &&
				   PaidAmount == other.PaidAmount &&
				   NonCoveredAmountMember == other.NonCoveredAmountMember &&
				   BradadexDiscountAmount == other.BradadexDiscountAmount &&
				   OtherInsuranceAmount == other.OtherInsuranceAmount &&
				   PlanPaidAmount == other.PlanPaidAmount &&
				   OutOfPocketAmount == other.OutOfPocketAmount &&
				   StartDate == other.StartDate &&
				   EndDate == other.EndDate &&
				   DateOfServiceRange == other.DateOfServiceRange &&
				   PharmacyDetails == other.PharmacyDetails &&
				   DentalDetails == other.DentalDetails &&
				   ExplanationLines == other.ExplanationLines &&
				   ClaimType == other.ClaimType &&
				   DentalExplanationCode == other.DentalExplanationCode &&
				   DentalExplanationDescription == other.DentalExplanationDescription &&
				   ProcedureCodeWithDescription == other.ProcedureCodeWithDescription;
		}

		public override int GetHashCode() => GetHashCode(this);

		/// <summary>
		/// Starts at 0 and XORs in the hash of each non-null member, so nulls leave the value
		/// unchanged and field order does not matter. obj must be non-null. DentalExplanationCode
		/// and ProcedureCodeWithDescription are never null and always contribute, so an item with
		/// every property null hashes the empty string and a single space.
		/// DentalExplanationDescription is not included.
		/// </summary>
		public int GetHashCode(ClaimLineItem obj)
		{
			var hashCode = 0;
			if (obj.YourCost is not null)
				hashCode ^= obj.YourCost.GetHashCode();
			if (obj.SequenceNumber is not null)
				hashCode ^= obj.SequenceNumber.GetHashCode(StringComparison.OrdinalIgnoreCase);
			if (obj.ProcedureCode is not null)
				hashCode ^= obj.ProcedureCode.GetHashCode(StringComparison.OrdinalIgnoreCase);
			if (obj.ProcedureDescription is not null)
				hashCode ^= obj.ProcedureDescription.GetHashCode(StringComparison.OrdinalIgnoreCase);
			if (obj.RevenueCode is not null)
				hashCode ^= obj.RevenueCode.GetHashCode(StringComparison.OrdinalIgnoreCase);
			if (obj.RevenueDescription is not null)
				hashCode ^= obj.RevenueDescription.GetHashCode(StringComparison.OrdinalIgnoreCase);
			if (obj.BilledAmount is not null)
				hashCode ^= obj.BilledAmount.GetHashCode();
			if (obj.AllowedAmount is not null)
				hashCode ^= obj.AllowedAmount.GetHashCode();
			if (obj.CopayAmount is not null)
				hashCode ^= obj.CopayAmount.GetHashCode();
			if (obj.CoinsuranceAmount is not null)
				hashCode ^= obj.CoinsuranceAmount.GetHashCode();
			if (obj.DeductibleAmount is not null)
				hashCode ^= obj.DeductibleAmount.GetHashCode();
			if (obj.PaidAmount is not null)
				hashCode ^= obj.PaidAmount.GetHashCode();
			if (obj.NonCoveredAmountMember is not null)
				hashCode ^= obj.NonCoveredAmountMember.GetHashCode();
			if (obj.BradadexDiscountAmount is not null)
				hashCode ^= obj.BradadexDiscountAmount.GetHashCode();
			if (obj.OtherInsuranceAmount is not null)
				hashCode ^= obj.OtherInsuranceAmount.GetHashCode();
			if (obj.PlanPaidAmount is not null)
				hashCode ^= obj.PlanPaidAmount.GetHashCode();
			if (obj.OutOfPocketAmount is not null)
				hashCode ^= obj.OutOfPocketAmount.GetHashCode();
			if (obj.StartDate is not null)
				hashCode ^= obj.StartDate.GetHashCode(StringComparison.OrdinalIgnoreCase);
			if (obj.EndDate is not null)
				hashCode ^= obj.EndDate.GetHashCode(StringComparison.OrdinalIgnoreCase);
			if (obj.DateOfServiceRange is not null)
				hashCode ^= obj.DateOfServiceRange.GetHashCode(StringComparison.OrdinalIgnoreCase);
			if (obj.PharmacyDetails is not null)
				hashCode ^= obj.PharmacyDetails.GetHashCode();
			if (obj.DentalDetails is not null)
				hashCode ^= obj.DentalDetails.GetHashCode();
			// Uses the collection object's own hash, not a combination of its lines' hashes.
			if (obj.ExplanationLines is not null)
				hashCode ^= obj.ExplanationLines.GetHashCode();
			if (obj.ClaimType is not null)
				hashCode ^= obj.ClaimType.GetHashCode(StringComparison.OrdinalIgnoreCase);
			if (obj.DentalExplanationCode is not null)
				hashCode ^= obj.DentalExplanationCode.GetHashCode(StringComparison.OrdinalIgnoreCase);
			if (obj.ProcedureCodeWithDescription is not null)
				hashCode ^= obj.ProcedureCodeWithDescription.GetHashCode(StringComparison.OrdinalIgnoreCase);
			return hashCode;
		}

		/// <summary>
		/// EqualityComparer.Default returns true for two nulls and false for exactly one null
		/// before calling Equals, so == never dereferences a null operand and the instance Equals
		/// is only reached with a non-null left side.
		/// </summary>
		public static bool operator ==(ClaimLineItem left, ClaimLineItem right)
		{
			return EqualityComparer<ClaimLineItem>.Default.Equals(left, right);
		}

		public static bool operator !=(ClaimLineItem left, ClaimLineItem right)
		{
			return !(left == right);
		}
		#endregion
	}

	public class PharmacyDetails
	{
		public string DrugName { get; set; }
		public string DrugType { get; set; }
		public int? Quantity { get; set; }
		public int? DaysSupply { get; set; }
		public string PharmacyName { get; set; }
	}

	/// <summary>
	/// Value equality over both diagnosis fields, compared case-sensitively; HashCode.Combine over
	/// the same two fields accepts nulls.
	/// </summary>
	public class DentalDetails : IEquatable<DentalDetails>
	{
		public string DiagnosisCode { get; set; }
		public string DiagnosisCodeDescription { get; set; }

		#region IEquatable
		public override bool Equals(object obj) => Equals(obj as DentalDetails);

		public bool Equals(DentalDetails other)
		{
			if (other is null)
				return false;
			if (other.GetType() != this.GetType())
				return false;

			return DiagnosisCode == other.DiagnosisCode &&
				   DiagnosisCodeDescription == other.DiagnosisCodeDescription;
		}

		public override int GetHashCode() => HashCode.Combine(DiagnosisCode, DiagnosisCodeDescription);

		public static bool operator ==(DentalDetails left, DentalDetails right)
		{
			return EqualityComparer<DentalDetails>.Default.Equals(left, right);
		}

		public static bool operator !=(DentalDetails left, DentalDetails right)
		{
			return !(left == right);
		}
		#endregion
	}

	/// <summary>
	/// Equal when Code and Description both match exactly. ClaimLineItem does not use this when
	/// comparing its ExplanationLines collection, which compares by reference.
	/// </summary>
	public class ExplanationLine : IEquatable<ExplanationLine>
	{
		public string Code { get; set; }
		public string Description { get; set; }

		#region IEquatable
		public override bool Equals(object obj) => Equals(obj as ExplanationLine);

		public bool Equals(ExplanationLine other)
		{
			if (other is null)
				return false;
			if (other.GetType() != this.GetType())
				return false;

			return Code == other.Code &&
				   Description == other.Description;
		}

		public override int GetHashCode() => HashCode.Combine(Code, Description);

		public static bool operator ==(ExplanationLine left, ExplanationLine right)
		{
			return EqualityComparer<ExplanationLine>.Default.Equals(left, right);
		}

		public static bool operator !=(ExplanationLine left, ExplanationLine right)
		{
			return !(left == right);
		}
		#endregion
	}
}
