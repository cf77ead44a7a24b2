/*
 * Newtonsoft.Json data contracts for member profile and communication settings that are sent and
 * received as JSON: response envelopes, the profile-and-settings read model, and the update
 * request and preference bodies sent back. Every property uses Required.Default with
 * NullValueHandling.Ignore. On reading, a missing or null JSON value leaves the C# default in
 * place; on writing, a null property is left out, so a partly filled object serializes to only the
 * fields that were set. Enums travel as their EnumMember strings through StringEnumConverter. The
 * read models nest values in sections, while UpdateProfileAndSettingsRequest carries many of the
 * same values as flat fields, so filling one from the other means mapping each field by hand.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;
using Newtonsoft.Json;

namespace Bradadex.Member.Mobile.Abstractions.MemberPortalModels
{
    /// <summary>
    /// Body with a single address string; when Email is null, serializing yields an empty JSON
    /// object, {}.
    /// </summary>
    public class EmailModel
    {
        [JsonProperty("email", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string Email { get; set; }
    }

    /// <summary>
    /// Carries both addresses and two phone strings in one body. Any member left null is dropped
    /// from the JSON, so a caller can set only HomeAddress, and the mailingAddress, homePhone and
    /// mailingPhone keys will then be absent rather than sent as null.
    /// </summary>
    public class UpdateAddressDetails
    {
        [JsonProperty("homeAddress", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public Address HomeAddress { get; set; }

        [JsonProperty("mailingAddress", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public Address MailingAddress { get; set; }

        [JsonProperty("homePhone", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string HomePhone { get; set; }

        [JsonProperty("mailingPhone", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string MailingPhone { get; set; }
    }

    /// <summary>
    /// Shared by UpdateAddressDetails, ContactInformationSection and
    /// CommunicationPreferencesResponse, so adding or renaming a property here changes the wire
    /// shape of all three. Every part is a string, so a ZipCode such as 01234 keeps its leading
    /// zero through a round trip.
    /// </summary>
    public class Address
    {
        [JsonProperty("line1", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string Line1 { get; set; }

        [JsonProperty("line2", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string Line2 { get; set; }

        [JsonProperty("line3", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string Line3 { get; set; }

        [JsonProperty("city", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string City { get; set; }

        [JsonProperty("state", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string State { get; set; }

        [JsonProperty("zipCode", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string ZipCode { get; set; }

        [JsonProperty("county", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string County { get; set; }
    }

    /// <summary>
    /// Read-side phone in which PhoneType is free text. The update request uses PortalPhoneType
    /// instead, so a value read here must be matched to Unknown, Home, Mobile or Landline before it
    /// can be sent back.
    /// </summary>
    public class Phone
    {
        [JsonProperty("phoneNumber", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string PhoneNumber { get; set; }

        [JsonProperty("phoneType", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string PhoneType { get; set; }
    }

    /// <summary>
    /// Response envelope around GetAddressStatesResult, with the same four fields as the other
    /// BradadexResult_ types in this file. Data stays null whenever the data key is absent or null,
    /// so read it only after checking it.
    /// </summary>
    public class BradadexResult_getAddressStatesResult
    {
        [JsonProperty("data", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public GetAddressStatesResult Data { get; set; }

        /// <summary>
        /// Null, not empty, when the errors key is missing, so guard for null before enumerating.
        /// </summary>
        [JsonProperty("errors", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public ICollection<string> Errors { get; set; }

        /// <summary>
        /// Nullable, so a missing isSuccessful key leaves null rather than false; a test such as
        /// IsSuccessful == true counts both null and false as not successful.
        /// </summary>
        [JsonProperty("isSuccessful", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public bool? IsSuccessful { get; set; }

        /// <summary>
        /// The initializer makes Success the starting value. Because null values are ignored, a
        /// response with no status key or with status: null still reports Success, so Status alone
        /// does not confirm success. StringEnumConverter matches the text against the enum's names,
        /// and text that matches no member makes deserialization throw.
        /// </summary>
        [JsonProperty("status", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        [JsonConverter(typeof(Newtonsoft.Json.Converters.StringEnumConverter))]
        public BradadexResult_getAddressStatesResultStatus? Status { get; set; } = BradadexResult_getAddressStatesResultStatus.Success;
    }

    public class GetAddressStatesResult
    {
        /// <summary>
        /// Json.NET fills this interface-typed property with a new list when the array is present;
        /// an absent key leaves it null, and an empty array gives an empty collection.
        /// </summary>
        [JsonProperty("addressStates", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public ICollection<AddressState> AddressStates { get; set; }
    }

    /// <summary>
    /// Name and Abbreviation are separate strings. Nothing in these types ties either one to
    /// Address.State, so any matching between them is done by the caller.
    /// </summary>
    public class AddressState
    {
        [JsonProperty("name", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string Name { get; set; }

        [JsonProperty("abbreviation", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string Abbreviation { get; set; }
    }

    /// <summary>
    /// Envelope around PortalNavigationResult; it behaves like the address-states envelope,
    /// including the Success default on Status.
    /// </summary>
    public class BradadexResult_portalNavigationResult
    {
        [JsonProperty("data", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public PortalNavigationResult Data { get; set; }

        [JsonProperty("errors", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public ICollection<string> Errors { get; set; }

        [JsonProperty("isSuccessful", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public bool? IsSuccessful { get; set; }

        [JsonProperty("status", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        [JsonConverter(typeof(Newtonsoft.Json.Converters.StringEnumConverter))]
        public BradadexResult_portalNavigationResultStatus? Status { get; set; } = BradadexResult_portalNavigationResultStatus.Success;
    }

    public class PortalNavigationResult
    {
        /// <summary>
        /// Raw text; no enum or format check is applied when it is read.
        /// </summary>
        [JsonProperty("language", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string Language { get; set; }
    }

    /// <summary>
    /// Envelope for GetProfileAndSettingsResult, with the same Success default on Status as the
    /// other envelopes.
    /// </summary>
    public class BradadexResult_GetProfileAndSettings
    {
        [JsonProperty("data", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public GetProfileAndSettingsResult Data { get; set; }

        [JsonProperty("errors", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public ICollection<string> Errors { get; set; }

        [JsonProperty("isSuccessful", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public bool? IsSuccessful { get; set; }

        [JsonProperty("status", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        [JsonConverter(typeof(Newtonsoft.Json.Converters.StringEnumConverter))]
        public BradadexResult_getProfileAndSettingsStatus? Status { get; set; } = BradadexResult_getProfileAndSettingsStatus.Success;
    }

    /// <summary>
    /// Holds four sections that are each optional on their own. A section object stays null when
    /// its key is missing, so check each one for null before reading its fields.
    /// </summary>
    public class GetProfileAndSettingsResult
    {
        [JsonProperty("contactInformation", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public ContactInformationSection ContactInformation { get; set; }

        [JsonProperty("communicationPreferences", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public CommunicationPreferencesSection CommunicationPreferences { get; set; }

        [JsonProperty("signInAndSecurity", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public SignInAndSecuritySection SignInAndSecurity { get; set; }

        [JsonProperty("languageSection", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public LanguageSection LanguageSection { get; set; }
    }

    public class ContactInformationSection
    {
        [JsonProperty("homeAddress", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public Address HomeAddress { get; set; }

        [JsonProperty("mailingAddress", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public Address MailingAddress { get; set; }

        /// <summary>
        /// Nullable, so an absent key gives null; CanUpdateAddress == true treats that the same as
        /// false.
        /// </summary>
        [JsonProperty("canUpdateAddress", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public bool? CanUpdateAddress { get; set; }

        [JsonProperty("updateAddressMessage", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string UpdateAddressMessage { get; set; }

        /// <summary>
        /// These Phone objects carry PhoneType as text; see Phone for mapping it to the enum used
        /// in updates.
        /// </summary>
        [JsonProperty("primaryPhone", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public Phone PrimaryPhone { get; set; }

        [JsonProperty("secondaryPhone", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public Phone SecondaryPhone { get; set; }

        [JsonProperty("communicationEmail", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string CommunicationEmail { get; set; }
    }

    public class CommunicationPreferencesSection
    {
        /// <summary>
        /// A plain string here, while UpdateProfileAndSettingsRequest.PlanInfoAndDocs and
        /// PlanInformation.PlanInfoAndDocs are typed PlanInfoType. Moving a value from this string
        /// into the request needs a parse, for example Enum.TryParse, and text that matches no
        /// member has no place there.
        /// </summary>
        [JsonProperty("planInformationAndDocs", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string PlanInformationAndDocs { get; set; }

        [JsonProperty("updatesAndInsights", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public UpdatesAndInsights UpdatesAndInsights { get; set; }

        [JsonProperty("smsConsent", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public SmsConsent SmsConsent { get; set; }
    }

    public class SignInAndSecuritySection
    {
        /// <summary>
        /// Both values in this section are free text and are not format-checked on read.
        /// </summary>
        [JsonProperty("mfaPhoneNumber", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string MfaPhoneNumber { get; set; }

        [JsonProperty("accountEmail", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string AccountEmail { get; set; }
    }

    public class LanguageSection
    {
        /// <summary>
        /// The same key appears as a top-level string on CommunicationPreferencesResponse.
        /// </summary>
        [JsonProperty("facetsLanguage", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string FacetsLanguage { get; set; }
    }

    /// <summary>
    /// Used by the profile section and by CommunicationPreferencesResponse. Both members are
    /// nullable, so an absent status stays null and does not become Unknown.
    /// </summary>
    public class SmsConsent
    {
        [JsonProperty("smsConsentStatus", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        [JsonConverter(typeof(Newtonsoft.Json.Converters.StringEnumConverter))]
        public SmsConsentStatus? SmsConsentStatus { get; set; }

        /// <summary>
        /// Parsed from its JSON date text into a DateTimeOffset, unlike the string-typed dates
        /// elsewhere in this file.
        /// </summary>
        [JsonProperty("smsConsentStatusLastUpdated", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public System.DateTimeOffset? SmsConsentStatusLastUpdated { get; set; }
    }

    /// <summary>
    /// Used by SmsConsent and UpdateProfileAndSettingsRequest. Each EnumMember value equals its
    /// member name, so the JSON text is exactly the name, for example OptedOutCarrier; renaming a
    /// member changes the wire text. Unknown is 0, which is what default(SmsConsentStatus) yields,
    /// but the nullable properties that use this enum start as null, not Unknown.
    /// </summary>
    public enum SmsConsentStatus
    {
        [EnumMember(Value = "Unknown")]
        Unknown = 0,

        [EnumMember(Value = "NotInitiated")]
        NotInitiated = 1,

        [EnumMember(Value = "OptedIn")]
        OptedIn = 2,

        [EnumMember(Value = "OptedOut")]
        OptedOut = 3,

        [EnumMember(Value = "OptedOutCarrier")]
        OptedOutCarrier = 4,

        [EnumMember(Value = "OptedOutMember")]
        OptedOutMember = 5,
    }

    /// <summary>
    /// Four string lists whose keys also appear flat on UpdateProfileAndSettingsRequest, with the
    /// same type, so each list can be copied across unchanged. An absent key leaves null while an
    /// empty array gives an empty collection, and the two serialize differently: null is omitted
    /// and empty is written as [].
    /// </summary>
    public class UpdatesAndInsights
    {
        [JsonProperty("careManagementMoC", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public ICollection<string> CareManagementMoC { get; set; }

        [JsonProperty("educationAndResourcesMoC", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public ICollection<string> EducationAndResourcesMoC { get; set; }

        [JsonProperty("eventsAndPromotionsMoC", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public ICollection<string> EventsAndPromotionsMoC { get; set; }

        [JsonProperty("providerFeedbackMoC", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public ICollection<string> ProviderFeedbackMoC { get; set; }
    }

    /// <summary>
    /// Outgoing body in which every member is optional and only non-null members are written, so a
    /// request can carry just the changed fields. For example, setting only SmsConsentStatus =
    /// OptedIn produces {"smsConsentStatus":"OptedIn"}.
    /// </summary>
    public class UpdateProfileAndSettingsRequest
    {
        [JsonProperty("email", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string Email { get; set; }

        /// <summary>
        /// Nullable, so leaving it unset omits the key, while setting false writes an explicit
        /// false.
        /// </summary>
        [JsonProperty("hasPortalAccount", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public bool? HasPortalAccount { get; set; }

        /// <summary>
        /// Written as the EnumMember string, so Mail goes out as "Mail", not 2.
        /// </summary>
        [JsonProperty("planInfoAndDocs", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        [JsonConverter(typeof(Newtonsoft.Json.Converters.StringEnumConverter))]
        public PlanInfoType? PlanInfoAndDocs { get; set; }

        /// <summary>
        /// Its own null members are omitted as well, so an object with only PrimaryPhone set writes
        /// just that one key inside portalContactInformation.
        /// </summary>
        [JsonProperty("portalContactInformation", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public PortalContactInformation PortalContactInformation { get; set; }

        [JsonProperty("smsConsentStatus", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        [JsonConverter(typeof(Newtonsoft.Json.Converters.StringEnumConverter))]
        public SmsConsentStatus? SmsConsentStatus { get; set; }

        /// <summary>
        /// These four lists match UpdatesAndInsights. An empty collection is written as [] while
        /// null drops the key, so the two produce different requests.
        /// </summary>
        [JsonProperty("careManagementMoC", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public ICollection<string> CareManagementMoC { get; set; }

        [JsonProperty("educationAndResourcesMoC", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public ICollection<string> EducationAndResourcesMoC { get; set; }

        [JsonProperty("eventsAndPromotionsMoC", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public ICollection<string> EventsAndPromotionsMoC { get; set; }

        [JsonProperty("providerFeedbackMoC", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public ICollection<string> ProviderFeedbackMoC { get; set; }
    }

    /// <summary>
    /// Unknown is 0 and is the default for a non-nullable variable of this type. The properties
    /// that use it are nullable, so an unset one is null and omitted rather than sent as Unknown.
    /// </summary>
    public enum PlanInfoType
    {
        [EnumMember(Value = "Unknown")]
        Unknown = 0,

        [EnumMember(Value = "Email")]
        Email = 1,

        [EnumMember(Value = "Mail")]
        Mail = 2,

        [EnumMember(Value = "Paper")]
        Paper = 3,
    }

    /// <summary>
    /// Phone type and number are separate pairs, so setting a type without its number, or the
    /// reverse, writes only the non-null member.
    /// </summary>
    public class PortalContactInformation
    {
        [JsonProperty("primaryPhoneType", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        [JsonConverter(typeof(Newtonsoft.Json.Converters.StringEnumConverter))]
        public PortalPhoneType? PrimaryPhoneType { get; set; }

        [JsonProperty("primaryPhone", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string PrimaryPhone { get; set; }

        [JsonProperty("alternatePhoneType", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        [JsonConverter(typeof(Newtonsoft.Json.Converters.StringEnumConverter))]
        public PortalPhoneType? AlternatePhoneType { get; set; }

        [JsonProperty("alternatePhone", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string AlternatePhone { get; set; }
    }

    /// <summary>
    /// EnumMember text matches each name, so Mobile is written as "Mobile"; Unknown is 0.
    /// </summary>
    public enum PortalPhoneType
    {
        [EnumMember(Value = "Unknown")]
        Unknown = 0,

        [EnumMember(Value = "Home")]
        Home = 1,

        [EnumMember(Value = "Mobile")]
        Mobile = 2,

        [EnumMember(Value = "Landline")]
        Landline = 3,
    }

    /// <summary>
    /// Broader read model than GetProfileAndSettingsResult. It repeats the address, phone, email,
    /// language and SMS consent data and adds account-update flags, paperless options and the
    /// transactional and commercial preference selections. Every nested object and collection stays
    /// null when its key is missing.
    /// </summary>
    public class CommunicationPreferencesResponse
    {
        [JsonProperty("updateAccountStatus", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public UpdateAccountStatus UpdateAccountStatus { get; set; }

        [JsonProperty("paperlessPreferences", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public PaperlessOptions PaperlessPreferences { get; set; }

        [JsonProperty("mailingAddressPhoneNumber", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string MailingAddressPhoneNumber { get; set; }

        [JsonProperty("homeAddress", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public Address HomeAddress { get; set; }

        [JsonProperty("mailingAddress", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public Address MailingAddress { get; set; }

        [JsonProperty("phoneNumber", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string PhoneNumber { get; set; }

        [JsonProperty("phoneExt", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string PhoneExt { get; set; }

        [JsonProperty("email", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string Email { get; set; }

        [JsonProperty("facetsLanguage", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string FacetsLanguage { get; set; }

        /// <summary>
        /// Kept as raw text rather than parsed, unlike the DateTimeOffset fields in SmsConsent and
        /// PlanInformation, so any date comparison needs an explicit parse.
        /// </summary>
        [JsonProperty("lastConfirmationDate", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string LastConfirmationDate { get; set; }

        /// <summary>
        /// A list of selections, each carrying its own available methods; null when the key is
        /// absent.
        /// </summary>
        [JsonProperty("transactionalPreferences", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public ICollection<TransactionalMemberPreferenceSelection> TransactionalPreferences { get; set; }

        /// <summary>
        /// A single object rather than a list; its Options hold per-method allow flags.
        /// </summary>
        [JsonProperty("commercialPreference", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public CommercialMemberPreferenceSelection CommercialPreference { get; set; }

        [JsonProperty("planInfo", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public PlanInformation PlanInfo { get; set; }

        [JsonProperty("portalContactInformation", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public PortalContactInformation PortalContactInformation { get; set; }

        [JsonProperty("smsConsent", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public SmsConsent SmsConsent { get; set; }
    }

    /// <summary>
    /// Two nullable flags and two message strings. A missing flag reads as null, so == true is the
    /// test that excludes both null and false.
    /// </summary>
    public class UpdateAccountStatus
    {
        [JsonProperty("updateAddress", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public bool? UpdateAddress { get; set; }

        [JsonProperty("updatePhone", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public bool? UpdatePhone { get; set; }

        [JsonProperty("phoneMessage", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string PhoneMessage { get; set; }

        [JsonProperty("addressMessage", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string AddressMessage { get; set; }
    }

    /// <summary>
    /// Seven independent PaperlessPreference slots, each null when its key is missing, so each
    /// needs its own null check before IsVisible or Preference is read.
    /// </summary>
    public class PaperlessOptions
    {
        [JsonProperty("explanationOfBenefits", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public PaperlessPreference ExplanationOfBenefits { get; set; }

        [JsonProperty("electronicBilling", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public PaperlessPreference ElectronicBilling { get; set; }

        [JsonProperty("affordableCareActTaxForms", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public PaperlessPreference AffordableCareActTaxForms { get; set; }

        [JsonProperty("generalUpdates", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public PaperlessPreference GeneralUpdates { get; set; }

        [JsonProperty("newsletters", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public PaperlessPreference Newsletters { get; set; }

        [JsonProperty("surveys", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public PaperlessPreference Surveys { get; set; }

        [JsonProperty("electronicConsent", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public PaperlessPreference ElectronicConsent { get; set; }
    }

    /// <summary>
    /// Both members are nullable: after reading, a null IsVisible is distinct from false, and a
    /// null Preference is distinct from every enum value.
    /// </summary>
    public class PaperlessPreference
    {
        [JsonProperty("isVisible", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public bool? IsVisible { get; set; }

        [JsonProperty("preference", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        [JsonConverter(typeof(Newtonsoft.Json.Converters.StringEnumConverter))]
        public PaperlessPreferencePreference? Preference { get; set; }
    }

    /// <summary>
    /// Unlike the other enums here there is no Unknown member and Email is 0, so
    /// default(PaperlessPreferencePreference) or a cast from 0 yields Email. The Preference
    /// property is nullable, which keeps an absent value from reading as Email.
    /// </summary>
    public enum PaperlessPreferencePreference
    {
        [EnumMember(Value = "Email")]
        Email = 0,

        [EnumMember(Value = "Mail")]
        Mail = 1,

        [EnumMember(Value = "None")]
        None = 2,
    }

    /// <summary>
    /// Typed counterpart of CommunicationPreferencesSection.PlanInformationAndDocs: the value as
    /// PlanInfoType plus a DateTimeOffset stamp, both null when absent.
    /// </summary>
    public class PlanInformation
    {
        [JsonProperty("planInfoAndDocs", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        [JsonConverter(typeof(Newtonsoft.Json.Converters.StringEnumConverter))]
        public PlanInfoType? PlanInfoAndDocs { get; set; }

        [JsonProperty("planInfoAndDocsLastUpdated", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public System.DateTimeOffset? PlanInfoAndDocsLastUpdated { get; set; }
    }

    /// <summary>
    /// Nests one selection under a single key, giving
    /// {"transactionalMemberPreferenceSelection":{...}} on the wire; a null selection serializes to
    /// {}.
    /// </summary>
    public class TransactionalMemberPreferenceSelectionBody
    {
        [JsonProperty("transactionalMemberPreferenceSelection", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public TransactionalMemberPreferenceSelection TransactionalMemberPreferenceSelection { get; set; }
    }

    /// <summary>
    /// The chosen method is held as an id and a name next to the list of available methods. All are
    /// independent members, so keeping SelectedMethodOfCommunicationId consistent with a Key in
    /// AvailableMethodsOfCommunication is up to the code that fills it.
    /// </summary>
    public class TransactionalMemberPreferenceSelection
    {
        [JsonProperty("selectedMethodOfCommunicationId", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string SelectedMethodOfCommunicationId { get; set; }

        [JsonProperty("selectedMethodOfCommunicationName", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string SelectedMethodOfCommunicationName { get; set; }

        [JsonProperty("availableMethodsOfCommunication", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public ICollection<MethodsOfCommunication> AvailableMethodsOfCommunication { get; set; }

        [JsonProperty("id", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string Id { get; set; }

        [JsonProperty("preferenceKey", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string PreferenceKey { get; set; }

        [JsonProperty("preferenceName", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string PreferenceName { get; set; }

        /// <summary>
        /// Unparsed text, like LastConfirmationDate on the response.
        /// </summary>
        [JsonProperty("modifiedDate", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string ModifiedDate { get; set; }

        [JsonProperty("description", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string Description { get; set; }

        /// <summary>
        /// Nullable, so sorting must decide where entries without a value go; for example,
        /// OrderBy(x =&gt; x.DisplayOrder) places the null entries first.
        /// </summary>
        [JsonProperty("displayOrder", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public int? DisplayOrder { get; set; }

        [JsonProperty("legalCategory", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string LegalCategory { get; set; }
    }

    /// <summary>
    /// A Key and Value pair of free-text strings; each is dropped from output when null.
    /// </summary>
    public class MethodsOfCommunication
    {
        [JsonProperty("key", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string Key { get; set; }

        [JsonProperty("value", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string Value { get; set; }
    }

    /// <summary>
    /// Same wrapping pattern as TransactionalMemberPreferenceSelectionBody, but under the
    /// commercialMemberPreferenceSelection key.
    /// </summary>
    public class CommercialMemberPreferenceSelectionBody
    {
        [JsonProperty("commercialMemberPreferenceSelection", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public CommercialMemberPreferenceSelection CommercialMemberPreferenceSelection { get; set; }
    }

    public class CommercialMemberPreferenceSelection
    {
        /// <summary>
        /// Null when the key is absent; each CommercialOption has its own allow flag.
        /// </summary>
        [JsonProperty("options", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public ICollection<CommercialOption> Options { get; set; }

        [JsonProperty("id", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string Id { get; set; }

        [JsonProperty("preferenceKey", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string PreferenceKey { get; set; }

        [JsonProperty("preferenceName", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string PreferenceName { get; set; }

        [JsonProperty("modifiedDate", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string ModifiedDate { get; set; }

        [JsonProperty("description", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string Description { get; set; }

        [JsonProperty("displayOrder", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public int? DisplayOrder { get; set; }

        [JsonProperty("legalCategory", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string LegalCategory { get; set; }
    }

    public class CommercialOption
    {
        /// <summary>
        /// A plain bool, unlike the nullable flags elsewhere. A missing or null allow reads as
        /// false, and serializing always writes allow, false included, because NullValueHandling
        /// has no null to drop for a non-nullable value.
        /// </summary>
        [JsonProperty("allow", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public bool Allow { get; set; }

        [JsonProperty("displayName", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string DisplayName { get; set; }

        [JsonProperty("methodOfCommunicationId", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string MethodOfCommunicationId { get; set; }

        /// <summary>
        /// Nullable, like the DisplayOrder on the selection types, so ordering options needs the
        /// same handling of null entries.
        /// </summary>
        [JsonProperty("displayOrder", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public int? DisplayOrder { get; set; }
    }

    public class ContactInfo
    {
    }

    public class CountyModel
    {
    }

    public class CustomerCareFormRequest
    {
    }

    public class CustomerCareInfo
    {
    }

    /// <summary>
    /// A single phone string; when PhoneNumber is null the object serializes to {}.
    /// </summary>
    public class CustomerCarePhoneNumber
    {
        [JsonProperty("phoneNumber", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string PhoneNumber { get; set; }
    }

    public class ContactNurseInfo
    {
    }

    public class UserInfoModel
    {
    }
}
