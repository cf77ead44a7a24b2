/*
 * Gathers the property-name keys used when recording user properties, so every caller spells each
 * key the same way.
 */
namespace Bradadex.Member.Mobile.Common
{
    public static class HeapUserPropertiesConstants
    {
        /// <summary>
        /// The first five keys contain spaces and title case, unlike the rest, so they must be sent
        /// exactly as written.
        /// </summary>
        public const string InitialIPAddress = "Initial IP Address";
        public const string InitialCountry = "Initial Country";
        public const string InitialRegion = "Initial Region";
        public const string InitialCity = "Initial City";
        public const string InitialDeviceType = "Initial Device Type";
        public const string AccessCode = "AccessCode";
        public const string GroupID = "GroupID";
        public const string BCAT = "BCAT";
        public const string MemberAge = "MemberAge";
        public const string MemberStatus = "MemberStatus";
        public const string MemberType = "MemberType";
        public const string Subscriber = "Subscriber";
        public const string Dependent = "Dependent";
        public const string IsCHPHoH = "IsCHPHoH";
        /// <summary>
        /// Same text as the HashedMemberId property on ILoggedInUser.
        /// </summary>
        public const string HashedMemberId = "HashedMemberId";
        public const string DeviceLanguage = "DeviceLanguage";
        public const string AppLanguage = "AppLanguage";
        public const string FacetsLanguage = "FacetsLanguage";
    }
}
