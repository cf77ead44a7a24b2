/*
 * Defines the data shapes for a member's contact details and communication settings: one aggregate
 * holding addresses, phones, email, paperless choices, transactional and commercial preference
 * selections, plan-information settings and SMS consent, plus request and section shapes that
 * reuse Address and Phone. Almost all types are plain settable property bags. Only Address and
 * PortalContactInformation define value equality; every other type here compares by reference.
 */
using System;
using System.Collections.Generic;

namespace Bradadex.Member.Mobile.Models
{

	public class CommunicationPreferences
	{
		public UpdateAccountStatus UpdateAccountStatus { get; set; }
		public PaperlessOptions PaperlessPreferences { get; set; }
		public string MailingAddressPhoneNumber { get; set; }
		public Address HomeAddress { get; set; }
		public Address MailingAddress { get; set; }
		public string PhoneNumber { get; set; }
		public string PhoneExt { get; set; }
		public string Email { get; set; }
		public string FacetsLanguage { get; set; }
		public string LastConfirmationDate { get; set; }
		public ICollection<TransactionalMemberPreferenceSelection> TransactionalPreferences { get; set; }
		public CommercialMemberPreferenceSelection CommercialPreference { get; set; }
		public PlanInformation PlanInfo { get; set; }
		public PortalContactInformation PortalContactInformation { get; set; }
		public SmsConsent SmsConsent { get; set; }
	}

	public class UpdateAccountStatus
	{
		public bool? UpdateAddress { get; set; }
		public bool? UpdatePhone { get; set; }
		public string PhoneMessage { get; set; }
		public string AddressMessage { get; set; }
	}

	public class PaperlessOptions
	{
		public PaperlessPreference ExplanationOfBenefits { get; set; }
		public PaperlessPreference ElectronicBilling { get; set; }
		public PaperlessPreference AffordableCareActTaxForms { get; set; }
		public PaperlessPreference GeneralUpdates { get; set; }
		public PaperlessPreference Newsletters { get; set; }
		public PaperlessPreference Surveys { get; set; }
		public PaperlessPreference ElectronicConsent { get; set; }
	}

	public class PaperlessPreference
	{
		public bool? IsVisible { get; set; }
		/// <summary>
		/// Each new PaperlessPreference starts with Email rather than null; any later assignment
		/// replaces it, so a value that is never set leaves Email in place while an explicit null
		/// clears it.
		/// </summary>
		public PaperlessPreferencePreference? Preference { get; set; } = PaperlessPreferencePreference.Email;
	}

	public class Address : IEquatable<Address>
	{
		public string Line1 { get; set; }
		public string Line2 { get; set; }
		public string Line3 { get; set; }
		public string City { get; set; }
		public string State { get; set; }
		public string ZipCode { get; set; }
		public string County { get; set; }
		/// <summary>
		/// A null County stays null instead of being passed to the helper; otherwise the helper's
		/// capitalized form is returned.
		/// </summary>
		public string CountyWithTitleCase => County == null? null : Helpers.StringHelper.ToCapitalize(County);

		#region IEquatable
		/// <summary>
		/// Compares the three address lines, city, state and zip ordinally and case-sensitively.
		/// County is ignored, so two addresses differing only by county are equal. The == null test
		/// is a reference check because Address defines no == operator, and a null field does not
		/// equal an empty one here.
		/// </summary>
		public bool Equals(Address other)
		{
			if (other == null)
				return false;

			if (ReferenceEquals(this, other))
				return true;

			return string.Equals(Line1, other.Line1, StringComparison.Ordinal) &&
				   string.Equals(Line2, other.Line2, StringComparison.Ordinal) &&
				   string.Equals(Line3, other.Line3, StringComparison.Ordinal) &&
				   string.Equals(City, other.City, StringComparison.Ordinal) &&
				   string.Equals(State, other.State, StringComparison.Ordinal) &&
				   string.Equals(ZipCode, other.ZipCode, StringComparison.Ordinal);
		}

		public override bool Equals(object obj)
		{
			if (obj == null)
				return false;

			if (ReferenceEquals(this, obj))
				return true;

			// Requires the exact runtime type before delegating, so a derived Address never equals
			// a base one through this overload.
			return obj.GetType() == GetType() && Equals((Address)obj);
		}

		public override int GetHashCode()
		{
			// Nulls hash as empty strings, so a null and an empty field share a hash even though
			// Equals treats them as different; that is allowed because only equal objects must
			// hash alike. County is left out to match Equals.
			return HashCode.Combine(Line1 ?? string.Empty,
									Line2 ?? string.Empty,
									Line3 ?? string.Empty,
									City ?? string.Empty,
									State ?? string.Empty,
									ZipCode ?? string.Empty);
		}
		#endregion
	}

	public class Phone
	{
		public string PhoneNumber { get; set; }
		public string PhoneType { get; set; }
	}

	public class TransactionalMemberPreferenceSelection
	{
		public string SelectedMethodOfCommunicationId { get; set; }
		public string SelectedMethodOfCommunicationName { get; set; }
		public ICollection<MethodsOfCommunication> AvailableMethodsOfCommunication { get; set; }
		public string Id { get; set; }
		public string PreferenceKey { get; set; }
		public string PreferenceName { get; set; }
		public string ModifiedDate { get; set; }
		public string Description { get; set; }
		public int? DisplayOrder { get; set; }
		public string LegalCategory { get; set; }
	}

	public class MethodsOfCommunication
	{
		public string Key { get; set; }
		public string Value { get; set; }
	}

	public class CommercialMemberPreferenceSelection
	{
		public ICollection<CommercialOption> Options { get; set; }
		public string Id { get; set; }
		public string PreferenceKey { get; set; }
		public string PreferenceName { get; set; }
		public string ModifiedDate { get; set; }
		public string Description { get; set; }
		public int? DisplayOrder { get; set; }
		public string LegalCategory { get; set; }
	}

	public class CommercialOption
	{
		public bool Allow { get; set; }
		public string DisplayName { get; set; }
		public string MethodOfCommunicationId { get; set; }
		public int? DisplayOrder { get; set; }
	}

	public class EmailModel
	{
		public string Email { get; set; }
	}

	public class UpdateAddressDetails
	{
		public Address HomeAddress { get; set; }
		public Address MailingAddress { get; set; }
		public string HomePhone { get; set; }
		public string MailingPhone { get; set; }
	}

	public class AddressState
	{
		public string Name { get; set; }
		public string Abbreviation { get; set; }
	}

	public class PortalNavigationResult
	{
		public string Language { get; set; }
	}

	public class PlanInformation
	{
		public PlanInfoType? PlanInfoAndDocs { get; set; }
		public DateTimeOffset? PlanInfoAndDocsLastUpdated { get; set; }
	}

	public class PortalContactInformation : IEquatable<PortalContactInformation>
	{
		public PortalPhoneType? PrimaryPhoneType { get; set; }
		public string PrimaryPhone { get; set; }
		public PortalPhoneType? AlternatePhoneType { get; set; }
		public string AlternatePhone { get; set; }

		#region IEquatable
		/// <summary>
		/// Equal when both phone numbers match exactly and both nullable phone types match; two
		/// null types count as equal.
		/// </summary>
		public bool Equals(PortalContactInformation other)
		{
			if (other == null)
				return false;

			if (ReferenceEquals(this, other))
				return true;

			return PrimaryPhone == other.PrimaryPhone
				&& PrimaryPhoneType == other.PrimaryPhoneType
				&& AlternatePhone == other.AlternatePhone
				&& AlternatePhoneType == other.AlternatePhoneType;
		}

		/// <summary>
		/// An argument of another type becomes null through the as cast and so returns false.
		/// </summary>
		public override bool Equals(object obj) => Equals(obj as PortalContactInformation);

		/// <summary>
		/// Combines the same four fields that Equals compares, so equal instances hash alike.
		/// </summary>
		public override int GetHashCode() => HashCode.Combine(PrimaryPhone, PrimaryPhoneType, AlternatePhone, AlternatePhoneType);
		#endregion
	}

	public class ContactInformationSection
	{
		public Address HomeAddress { get; set; }
		public Address MailingAddress { get; set; }
		public bool? CanUpdateAddress { get; set; }
		public string UpdateAddressMessage { get; set; }
		public Phone PrimaryPhone { get; set; }
		public Phone SecondaryPhone { get; set; }
		public string CommunicationEmail { get; set; }
	}

	public class UpdatesAndInsights
	{
		public List<string> CareManagementMoC { get; set; }
		public List<string> EducationAndResourcesMoC { get; set; }
		public List<string> EventsAndPromotionsMoC { get; set; }
		public List<string> ProviderFeedbackMoC { get; set; }
	}
}
