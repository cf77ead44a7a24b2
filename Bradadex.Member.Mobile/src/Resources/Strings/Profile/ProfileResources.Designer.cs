namespace Bradadex.Member.Mobile.Resources.Strings.Profile {
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "17.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class ProfileResources {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal ProfileResources() {
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("Bradadex.Member.Mobile.Resources.Strings.Profile.ProfileResources", typeof(ProfileResources).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }
        
        internal static string Profile_AppLanguage_Communication_Language_Preference_SubTitle1 {
            get {
                return ResourceManager.GetString("Profile_AppLanguage_Communication_Language_Preference_SubTitle1", resourceCulture);
            }
        }
        
        internal static string Profile_AppLanguage_Communication_Language_Preference_SubTitle2_Hyperlinks1 {
            get {
                return ResourceManager.GetString("Profile_AppLanguage_Communication_Language_Preference_SubTitle2_Hyperlinks1", resourceCulture);
            }
        }
        
        internal static string Profile_AppLanguage_Communication_Language_Preference_SubTitle2_Hyperlinks2 {
            get {
                return ResourceManager.GetString("Profile_AppLanguage_Communication_Language_Preference_SubTitle2_Hyperlinks2", resourceCulture);
            }
        }
        
        internal static string Profile_AppLanguage_Communication_Language_Preference_SubTitle2_Hyperlinks3 {
            get {
                return ResourceManager.GetString("Profile_AppLanguage_Communication_Language_Preference_SubTitle2_Hyperlinks3", resourceCulture);
            }
        }
        
        internal static string Profile_AppLanguage_Communication_Language_Preference_SubTitle2_Line1 {
            get {
                return ResourceManager.GetString("Profile_AppLanguage_Communication_Language_Preference_SubTitle2_Line1", resourceCulture);
            }
        }
        
        internal static string Profile_AppLanguage_Communication_Language_Preference_SubTitle2_Line2 {
            get {
                return ResourceManager.GetString("Profile_AppLanguage_Communication_Language_Preference_SubTitle2_Line2", resourceCulture);
            }
        }
        
        internal static string Profile_AppLanguage_Communication_Language_Preference_SubTitle2_Line3 {
            get {
                return ResourceManager.GetString("Profile_AppLanguage_Communication_Language_Preference_SubTitle2_Line3", resourceCulture);
            }
        }
        
        internal static string Profile_AppLanguage_Communication_Language_Preference_Title {
            get {
                return ResourceManager.GetString("Profile_AppLanguage_Communication_Language_Preference_Title", resourceCulture);
            }
        }
        
        internal static string Profile_AppLanguage_Save {
            get {
                return ResourceManager.GetString("Profile_AppLanguage_Save", resourceCulture);
            }
        }
        
        internal static string Profile_AppLanguage_SubTitle {
            get {
                return ResourceManager.GetString("Profile_AppLanguage_SubTitle", resourceCulture);
            }
        }
        
        internal static string Profile_AppLanguage_Title {
            get {
                return ResourceManager.GetString("Profile_AppLanguage_Title", resourceCulture);
            }
        }
        
        internal static string Profile_CommunicationEmail_Text {
            get {
                return ResourceManager.GetString("Profile_CommunicationEmail_Text", resourceCulture);
            }
        }
        
        internal static string Profile_ConfirmNewEmail {
            get {
                return ResourceManager.GetString("Profile_ConfirmNewEmail", resourceCulture);
            }
        }
        
        internal static string Profile_ContactInformation_Title {
            get {
                return ResourceManager.GetString("Profile_ContactInformation_Title", resourceCulture);
            }
        }
        
        internal static string Profile_ContactPhoneNumbers_Title {
            get {
                return ResourceManager.GetString("Profile_ContactPhoneNumbers_Title", resourceCulture);
            }
        }
        
        internal static string Profile_Copay_Coinsurance {
            get {
                return ResourceManager.GetString("Profile_Copay_Coinsurance", resourceCulture);
            }
        }
        
        internal static string Profile_HomeAddress_Text {
            get {
                return ResourceManager.GetString("Profile_HomeAddress_Text", resourceCulture);
            }
        }
        
        internal static string Profile_Logout {
            get {
                return ResourceManager.GetString("Profile_Logout", resourceCulture);
            }
        }
        
        internal static string Profile_MailingAddress_Text {
            get {
                return ResourceManager.GetString("Profile_MailingAddress_Text", resourceCulture);
            }
        }
        
        internal static string Profile_Member_Select_Text {
            get {
                return ResourceManager.GetString("Profile_Member_Select_Text", resourceCulture);
            }
        }
        
        internal static string Profile_ModalButton_IdCard {
            get {
                return ResourceManager.GetString("Profile_ModalButton_IdCard", resourceCulture);
            }
        }
        
        internal static string Profile_ModalButton_NYStateHealth {
            get {
                return ResourceManager.GetString("Profile_ModalButton_NYStateHealth", resourceCulture);
            }
        }
        
        internal static string Profile_ModalButton_SocialServices {
            get {
                return ResourceManager.GetString("Profile_ModalButton_SocialServices", resourceCulture);
            }
        }
        
        internal static string Profile_ModalButton_VermontHealth {
            get {
                return ResourceManager.GetString("Profile_ModalButton_VermontHealth", resourceCulture);
            }
        }
        
        internal static string Profile_ModalLabel_ContactSubscriber {
            get {
                return ResourceManager.GetString("Profile_ModalLabel_ContactSubscriber", resourceCulture);
            }
        }
        
        internal static string Profile_ModalLabel_Employer {
            get {
                return ResourceManager.GetString("Profile_ModalLabel_Employer", resourceCulture);
            }
        }
        
        internal static string Profile_ModalLabel_MedicaidNY {
            get {
                return ResourceManager.GetString("Profile_ModalLabel_MedicaidNY", resourceCulture);
            }
        }
        
        internal static string Profile_ModalLabel_MedicaidSocialServices {
            get {
                return ResourceManager.GetString("Profile_ModalLabel_MedicaidSocialServices", resourceCulture);
            }
        }
        
        internal static string Profile_ModalLabel_TermedSubscriberAndDependent {
            get {
                return ResourceManager.GetString("Profile_ModalLabel_TermedSubscriberAndDependent", resourceCulture);
            }
        }
        
        internal static string Profile_ModalLabel_VermontExchange {
            get {
                return ResourceManager.GetString("Profile_ModalLabel_VermontExchange", resourceCulture);
            }
        }
        
        internal static string Profile_NewEmail {
            get {
                return ResourceManager.GetString("Profile_NewEmail", resourceCulture);
            }
        }
        
        internal static string Profile_PrimaryPhoneNumber_Text {
            get {
                return ResourceManager.GetString("Profile_PrimaryPhoneNumber_Text", resourceCulture);
            }
        }
        
        internal static string Profile_ProfilePage_AccountSignIn_Description {
            get {
                return ResourceManager.GetString("Profile_ProfilePage_AccountSignIn_Description", resourceCulture);
            }
        }
        
        internal static string Profile_ProfilePage_AccountSignIn_Title {
            get {
                return ResourceManager.GetString("Profile_ProfilePage_AccountSignIn_Title", resourceCulture);
            }
        }
        
        internal static string Profile_ProfilePage_AppLanguage_Description {
            get {
                return ResourceManager.GetString("Profile_ProfilePage_AppLanguage_Description", resourceCulture);
            }
        }
        
        internal static string Profile_ProfilePage_AppLanguage_Description_Communication {
            get {
                return ResourceManager.GetString("Profile_ProfilePage_AppLanguage_Description_Communication", resourceCulture);
            }
        }
        
        internal static string Profile_ProfilePage_AppLanguage_Title {
            get {
                return ResourceManager.GetString("Profile_ProfilePage_AppLanguage_Title", resourceCulture);
            }
        }
        
        internal static string Profile_ProfilePage_Card_Title {
            get {
                return ResourceManager.GetString("Profile_ProfilePage_Card_Title", resourceCulture);
            }
        }
        
        internal static string Profile_ProfilePage_CommunicationPreferences_Description {
            get {
                return ResourceManager.GetString("Profile_ProfilePage_CommunicationPreferences_Description", resourceCulture);
            }
        }
        
        internal static string Profile_ProfilePage_CommunicationPreferences_Title {
            get {
                return ResourceManager.GetString("Profile_ProfilePage_CommunicationPreferences_Title", resourceCulture);
            }
        }
        
        internal static string Profile_ProfilePage_ContactUs_Description {
            get {
                return ResourceManager.GetString("Profile_ProfilePage_ContactUs_Description", resourceCulture);
            }
        }
        
        internal static string Profile_ProfilePage_ContactUs_Title {
            get {
                return ResourceManager.GetString("Profile_ProfilePage_ContactUs_Title", resourceCulture);
            }
        }
        
        internal static string Profile_ProfilePage_County_Text {
            get {
                return ResourceManager.GetString("Profile_ProfilePage_County_Text", resourceCulture);
            }
        }
        
        internal static string Profile_ProfilePage_DateOfBirth {
            get {
                return ResourceManager.GetString("Profile_ProfilePage_DateOfBirth", resourceCulture);
            }
        }
        
        internal static string Profile_ProfilePage_DocumentCenter_Description {
            get {
                return ResourceManager.GetString("Profile_ProfilePage_DocumentCenter_Description", resourceCulture);
            }
        }
        
        internal static string Profile_ProfilePage_DocumentCenter_Title {
            get {
                return ResourceManager.GetString("Profile_ProfilePage_DocumentCenter_Title", resourceCulture);
            }
        }
        
        internal static string Profile_ProfilePage_GroupNumber {
            get {
                return ResourceManager.GetString("Profile_ProfilePage_GroupNumber", resourceCulture);
            }
        }
        
        internal static string Profile_ProfilePage_Header {
            get {
                return ResourceManager.GetString("Profile_ProfilePage_Header", resourceCulture);
            }
        }
        
        internal static string Profile_ProfilePage_HelpAndSupport {
            get {
                return ResourceManager.GetString("Profile_ProfilePage_HelpAndSupport", resourceCulture);
            }
        }
        
        internal static string Profile_ProfilePage_MemberId {
            get {
                return ResourceManager.GetString("Profile_ProfilePage_MemberId", resourceCulture);
            }
        }
        
        internal static string Profile_ProfilePage_MemberName {
            get {
                return ResourceManager.GetString("Profile_ProfilePage_MemberName", resourceCulture);
            }
        }
        
        internal static string Profile_ProfilePage_MyAccount {
            get {
                return ResourceManager.GetString("Profile_ProfilePage_MyAccount", resourceCulture);
            }
        }
        
        internal static string Profile_ProfilePage_UpdateContactInformation_Description {
            get {
                return ResourceManager.GetString("Profile_ProfilePage_UpdateContactInformation_Description", resourceCulture);
            }
        }
        
        internal static string Profile_ProfilePage_UpdateContactInformation_Title {
            get {
                return ResourceManager.GetString("Profile_ProfilePage_UpdateContactInformation_Title", resourceCulture);
            }
        }
        
        internal static string Profile_SecondaryPhoneNumber_Text {
            get {
                return ResourceManager.GetString("Profile_SecondaryPhoneNumber_Text", resourceCulture);
            }
        }
        
        internal static string Profile_Sign_Out_Button {
            get {
                return ResourceManager.GetString("Profile_Sign_Out_Button", resourceCulture);
            }
        }
        
        internal static string Profile_SignInAndSecurity_AccountEmail {
            get {
                return ResourceManager.GetString("Profile_SignInAndSecurity_AccountEmail", resourceCulture);
            }
        }
        
        internal static string Profile_SignInAndSecurity_BadgeText {
            get {
                return ResourceManager.GetString("Profile_SignInAndSecurity_BadgeText", resourceCulture);
            }
        }
        
        internal static string Profile_SignInAndSecurity_ManageEmailPassword_Text {
            get {
                return ResourceManager.GetString("Profile_SignInAndSecurity_ManageEmailPassword_Text", resourceCulture);
            }
        }
        
        internal static string Profile_SignInAndSecurity_Password {
            get {
                return ResourceManager.GetString("Profile_SignInAndSecurity_Password", resourceCulture);
            }
        }
        
        internal static string Profile_SignInAndSecurity_PhoneNumber {
            get {
                return ResourceManager.GetString("Profile_SignInAndSecurity_PhoneNumber", resourceCulture);
            }
        }
        
        internal static string Profile_SignInAndSecurity_PhoneSectionSubText {
            get {
                return ResourceManager.GetString("Profile_SignInAndSecurity_PhoneSectionSubText", resourceCulture);
            }
        }
        
        internal static string Profile_SignInAndSecurity_PhoneSectionVerifyText {
            get {
                return ResourceManager.GetString("Profile_SignInAndSecurity_PhoneSectionVerifyText", resourceCulture);
            }
        }
        
        internal static string Profile_SignInAndSecurity_SubTitle {
            get {
                return ResourceManager.GetString("Profile_SignInAndSecurity_SubTitle", resourceCulture);
            }
        }
        
        internal static string Profile_SignInAndSecurity_Title {
            get {
                return ResourceManager.GetString("Profile_SignInAndSecurity_Title", resourceCulture);
            }
        }
        
        internal static string Profile_SignInAndSecurity_UpdateCommunicationEmail_Text {
            get {
                return ResourceManager.GetString("Profile_SignInAndSecurity_UpdateCommunicationEmail_Text", resourceCulture);
            }
        }
        
        internal static string Profile_SignInAndSecurity_UpdateEmailTitle {
            get {
                return ResourceManager.GetString("Profile_SignInAndSecurity_UpdateEmailTitle", resourceCulture);
            }
        }
        
        internal static string Profile_SignInAndSecurity_UpdatePasswordTitle {
            get {
                return ResourceManager.GetString("Profile_SignInAndSecurity_UpdatePasswordTitle", resourceCulture);
            }
        }
        
        internal static string Profile_SignInAndSecurityPage_PhoneSectionTitle {
            get {
                return ResourceManager.GetString("Profile_SignInAndSecurityPage_PhoneSectionTitle", resourceCulture);
            }
        }
        
        internal static string Profile_SignInDetailsPageTitle {
            get {
                return ResourceManager.GetString("Profile_SignInDetailsPageTitle", resourceCulture);
            }
        }
        
        internal static string Profile_UpdateAddressForm_AptText {
            get {
                return ResourceManager.GetString("Profile_UpdateAddressForm_AptText", resourceCulture);
            }
        }
        
        internal static string Profile_UpdateAddressForm_CityErrorText {
            get {
                return ResourceManager.GetString("Profile_UpdateAddressForm_CityErrorText", resourceCulture);
            }
        }
        
        internal static string Profile_UpdateAddressForm_CityText {
            get {
                return ResourceManager.GetString("Profile_UpdateAddressForm_CityText", resourceCulture);
            }
        }
        
        internal static string Profile_UpdateAddressForm_MailPhoneText {
            get {
                return ResourceManager.GetString("Profile_UpdateAddressForm_MailPhoneText", resourceCulture);
            }
        }
        
        internal static string Profile_UpdateAddressForm_PhoneNumberErrorText {
            get {
                return ResourceManager.GetString("Profile_UpdateAddressForm_PhoneNumberErrorText", resourceCulture);
            }
        }
        
        internal static string Profile_UpdateAddressForm_PrimaryPhoneText {
            get {
                return ResourceManager.GetString("Profile_UpdateAddressForm_PrimaryPhoneText", resourceCulture);
            }
        }
        
        internal static string Profile_UpdateAddressForm_SecondaryPhone {
            get {
                return ResourceManager.GetString("Profile_UpdateAddressForm_SecondaryPhone", resourceCulture);
            }
        }
        
        internal static string Profile_UpdateAddressForm_StateText {
            get {
                return ResourceManager.GetString("Profile_UpdateAddressForm_StateText", resourceCulture);
            }
        }
        
        internal static string Profile_UpdateAddressForm_StreetErrorText {
            get {
                return ResourceManager.GetString("Profile_UpdateAddressForm_StreetErrorText", resourceCulture);
            }
        }
        
        internal static string Profile_UpdateAddressForm_StreetText {
            get {
                return ResourceManager.GetString("Profile_UpdateAddressForm_StreetText", resourceCulture);
            }
        }
        
        internal static string Profile_UpdateAddressForm_TitleHomeText {
            get {
                return ResourceManager.GetString("Profile_UpdateAddressForm_TitleHomeText", resourceCulture);
            }
        }
        
        internal static string Profile_UpdateAddressForm_TitleMailingText {
            get {
                return ResourceManager.GetString("Profile_UpdateAddressForm_TitleMailingText", resourceCulture);
            }
        }
        
        internal static string Profile_UpdateAddressForm_UpdateFromHomeText {
            get {
                return ResourceManager.GetString("Profile_UpdateAddressForm_UpdateFromHomeText", resourceCulture);
            }
        }
        
        internal static string Profile_UpdateAddressForm_ZipErrorText {
            get {
                return ResourceManager.GetString("Profile_UpdateAddressForm_ZipErrorText", resourceCulture);
            }
        }
        
        internal static string Profile_UpdateAddressForm_ZipText {
            get {
                return ResourceManager.GetString("Profile_UpdateAddressForm_ZipText", resourceCulture);
            }
        }
        
        internal static string Profile_UpdateAddressPage_ErrorSnackText {
            get {
                return ResourceManager.GetString("Profile_UpdateAddressPage_ErrorSnackText", resourceCulture);
            }
        }
        
        internal static string Profile_UpdateAddressPage_Save {
            get {
                return ResourceManager.GetString("Profile_UpdateAddressPage_Save", resourceCulture);
            }
        }
        
        internal static string Profile_UpdateAddressPage_SuccessSnackText {
            get {
                return ResourceManager.GetString("Profile_UpdateAddressPage_SuccessSnackText", resourceCulture);
            }
        }
        
        internal static string Profile_UpdateEmailPage_ConfirmEmailError {
            get {
                return ResourceManager.GetString("Profile_UpdateEmailPage_ConfirmEmailError", resourceCulture);
            }
        }
        
        internal static string Profile_UpdateEmailPage_ErrorSnackText {
            get {
                return ResourceManager.GetString("Profile_UpdateEmailPage_ErrorSnackText", resourceCulture);
            }
        }
        
        internal static string Profile_UpdateEmailPage_NewEmailValidError {
            get {
                return ResourceManager.GetString("Profile_UpdateEmailPage_NewEmailValidError", resourceCulture);
            }
        }
        
        internal static string Profile_UpdateEmailPage_SameEmailError {
            get {
                return ResourceManager.GetString("Profile_UpdateEmailPage_SameEmailError", resourceCulture);
            }
        }
        
        internal static string Profile_UpdateEmailPage_Save {
            get {
                return ResourceManager.GetString("Profile_UpdateEmailPage_Save", resourceCulture);
            }
        }
        
        internal static string Profile_UpdateEmailPage_SuccessSnackText {
            get {
                return ResourceManager.GetString("Profile_UpdateEmailPage_SuccessSnackText", resourceCulture);
            }
        }
        
        internal static string Profile_UpdateEmailPage_Title {
            get {
                return ResourceManager.GetString("Profile_UpdateEmailPage_Title", resourceCulture);
            }
        }
        
        internal static string Profile_UpdateLanguageFailed {
            get {
                return ResourceManager.GetString("Profile_UpdateLanguageFailed", resourceCulture);
            }
        }
        
        internal static string Profile_UpdateLanguageSuccess {
            get {
                return ResourceManager.GetString("Profile_UpdateLanguageSuccess", resourceCulture);
            }
        }
        
        internal static string Profile_UpdatePhonePage_AddPrimary {
            get {
                return ResourceManager.GetString("Profile_UpdatePhonePage_AddPrimary", resourceCulture);
            }
        }
        
        internal static string Profile_UpdatePhonePage_AddSecondary {
            get {
                return ResourceManager.GetString("Profile_UpdatePhonePage_AddSecondary", resourceCulture);
            }
        }
        
        internal static string Profile_UpdatePhonePage_DeleteSecondary {
            get {
                return ResourceManager.GetString("Profile_UpdatePhonePage_DeleteSecondary", resourceCulture);
            }
        }
        
        internal static string Profile_UpdatePhonePage_Home {
            get {
                return ResourceManager.GetString("Profile_UpdatePhonePage_Home", resourceCulture);
            }
        }
        
        internal static string Profile_UpdatePhonePage_Mobile {
            get {
                return ResourceManager.GetString("Profile_UpdatePhonePage_Mobile", resourceCulture);
            }
        }
        
        internal static string Profile_UpdatePhonePage_SaveChanges {
            get {
                return ResourceManager.GetString("Profile_UpdatePhonePage_SaveChanges", resourceCulture);
            }
        }
        
        internal static string Profile_UpdatePhonePage_Title {
            get {
                return ResourceManager.GetString("Profile_UpdatePhonePage_Title", resourceCulture);
            }
        }
    }
}
