/*
 * Gathers the profile area's string keys as public const fields of a static class, each assigned
 * with nameof so its value is the identifier text itself; for example, Profile_Logout holds
 * "Profile_Logout". Going by their names, the keys cover app language, contact details, sign-in
 * and security, and the address, email and phone update pages. Nothing here reads, formats or
 * validates them: the class only turns a typed member access into a fixed string. Every value is
 * fixed at compile time, so there is no state to initialize and no call order to respect.
 */
namespace Bradadex.Member.Mobile.Resources.Strings.Profile;

// do not change these to be vals or readonly... it must be constant for the attributes
public static class ProfileResourcesKeys
{
    /// <summary>
    /// Long identifiers carry no length limit here. The value is the entire name,
    /// "Profile_AppLanguage_Communication_Language_Preference_SubTitle1", so a lookup by this key
    /// must match that full text, trailing digit included.
    /// </summary>
    public const string Profile_AppLanguage_Communication_Language_Preference_SubTitle1 = nameof(Profile_AppLanguage_Communication_Language_Preference_SubTitle1);
    /// <summary>
    /// Hyperlinks1, Hyperlinks2 and Hyperlinks3 are three separate keys with three separate values.
    /// The numbers are part of the text and do not index into anything in this class.
    /// </summary>
    public const string Profile_AppLanguage_Communication_Language_Preference_SubTitle2_Hyperlinks1 = nameof(Profile_AppLanguage_Communication_Language_Preference_SubTitle2_Hyperlinks1);
    public const string Profile_AppLanguage_Communication_Language_Preference_SubTitle2_Hyperlinks2 = nameof(Profile_AppLanguage_Communication_Language_Preference_SubTitle2_Hyperlinks2);
    public const string Profile_AppLanguage_Communication_Language_Preference_SubTitle2_Hyperlinks3 = nameof(Profile_AppLanguage_Communication_Language_Preference_SubTitle2_Hyperlinks3);
    /// <summary>
    /// Line1 to Line3 follow the same pattern as the Hyperlinks keys: each suffix yields a distinct
    /// value. Reordering these lines changes nothing, while renaming one changes the key it
    /// produces.
    /// </summary>
    public const string Profile_AppLanguage_Communication_Language_Preference_SubTitle2_Line1 = nameof(Profile_AppLanguage_Communication_Language_Preference_SubTitle2_Line1);
    public const string Profile_AppLanguage_Communication_Language_Preference_SubTitle2_Line2 = nameof(Profile_AppLanguage_Communication_Language_Preference_SubTitle2_Line2);
    public const string Profile_AppLanguage_Communication_Language_Preference_SubTitle2_Line3 = nameof(Profile_AppLanguage_Communication_Language_Preference_SubTitle2_Line3);
    public const string Profile_AppLanguage_Communication_Language_Preference_Title = nameof(Profile_AppLanguage_Communication_Language_Preference_Title);
    /// <summary>
    /// Keys from different pages stay distinct through their full names. This one is
    /// "Profile_AppLanguage_Save", while the address and email pages have
    /// "Profile_UpdateAddressPage_Save" and "Profile_UpdateEmailPage_Save".
    /// </summary>
    public const string Profile_AppLanguage_Save = nameof(Profile_AppLanguage_Save);
    public const string Profile_AppLanguage_SubTitle = nameof(Profile_AppLanguage_SubTitle);
    public const string Profile_AppLanguage_Title = nameof(Profile_AppLanguage_Title);
    public const string Profile_CommunicationEmail_Text = nameof(Profile_CommunicationEmail_Text);
    /// <summary>
    /// Profile_ConfirmNewEmail and Profile_NewEmail share a suffix yet are independent keys.
    /// Matching on part of a key, such as the ending NewEmail, would catch both, so lookups depend
    /// on the full value.
    /// </summary>
    public const string Profile_ConfirmNewEmail = nameof(Profile_ConfirmNewEmail);
    public const string Profile_ContactInformation_Title = nameof(Profile_ContactInformation_Title);
    public const string Profile_ContactPhoneNumbers_Title = nameof(Profile_ContactPhoneNumbers_Title);
    public const string Profile_Copay_Coinsurance = nameof(Profile_Copay_Coinsurance);
    public const string Profile_HomeAddress_Text = nameof(Profile_HomeAddress_Text);
    /// <summary>
    /// Profile_Logout and Profile_Sign_Out_Button are separate constants with different values.
    /// Nothing in this class relates one to the other.
    /// </summary>
    public const string Profile_Logout = nameof(Profile_Logout);
    public const string Profile_MailingAddress_Text = nameof(Profile_MailingAddress_Text);
    public const string Profile_Member_Select_Text = nameof(Profile_Member_Select_Text);
    public const string Profile_ModalButton_IdCard = nameof(Profile_ModalButton_IdCard);
    /// <summary>
    /// Casing inside an identifier survives nameof unchanged, so this value keeps the capital
    /// letters in "Profile_ModalButton_NYStateHealth". A case-sensitive lookup has to match them
    /// exactly.
    /// </summary>
    public const string Profile_ModalButton_NYStateHealth = nameof(Profile_ModalButton_NYStateHealth);
    public const string Profile_ModalButton_SocialServices = nameof(Profile_ModalButton_SocialServices);
    public const string Profile_ModalButton_VermontHealth = nameof(Profile_ModalButton_VermontHealth);
    public const string Profile_ModalLabel_ContactSubscriber = nameof(Profile_ModalLabel_ContactSubscriber);
    public const string Profile_ModalLabel_Employer = nameof(Profile_ModalLabel_Employer);
    public const string Profile_ModalLabel_MedicaidNY = nameof(Profile_ModalLabel_MedicaidNY);
    public const string Profile_ModalLabel_MedicaidSocialServices = nameof(Profile_ModalLabel_MedicaidSocialServices);
    public const string Profile_ModalLabel_TermedSubscriberAndDependent = nameof(Profile_ModalLabel_TermedSubscriberAndDependent);
    public const string Profile_ModalLabel_VermontExchange = nameof(Profile_ModalLabel_VermontExchange);
    public const string Profile_NewEmail = nameof(Profile_NewEmail);
    public const string Profile_PrimaryPhoneNumber_Text = nameof(Profile_PrimaryPhoneNumber_Text);
    /// <summary>
    /// Profile_ProfilePage_ prefixes a block of keys that differ only after the second underscore.
    /// The prefix is literal text in each value, not a namespace or grouping the compiler knows
    /// about.
    /// </summary>
    public const string Profile_ProfilePage_AccountSignIn_Description = nameof(Profile_ProfilePage_AccountSignIn_Description);
    public const string Profile_ProfilePage_AccountSignIn_Title = nameof(Profile_ProfilePage_AccountSignIn_Title);
    public const string Profile_ProfilePage_AppLanguage_Description = nameof(Profile_ProfilePage_AppLanguage_Description);
    /// <summary>
    /// This key extends Profile_ProfilePage_AppLanguage_Description with a further segment, but the
    /// two values are unrelated strings; neither is built from the other.
    /// </summary>
    public const string Profile_ProfilePage_AppLanguage_Description_Communication = nameof(Profile_ProfilePage_AppLanguage_Description_Communication);
    public const string Profile_ProfilePage_AppLanguage_Title = nameof(Profile_ProfilePage_AppLanguage_Title);
    public const string Profile_ProfilePage_Card_Title = nameof(Profile_ProfilePage_Card_Title);
    public const string Profile_ProfilePage_CommunicationPreferences_Description = nameof(Profile_ProfilePage_CommunicationPreferences_Description);
    public const string Profile_ProfilePage_CommunicationPreferences_Title = nameof(Profile_ProfilePage_CommunicationPreferences_Title);
    public const string Profile_ProfilePage_ContactUs_Description = nameof(Profile_ProfilePage_ContactUs_Description);
    public const string Profile_ProfilePage_ContactUs_Title = nameof(Profile_ProfilePage_ContactUs_Title);
    public const string Profile_ProfilePage_County_Text = nameof(Profile_ProfilePage_County_Text);
    /// <summary>
    /// Adding a key means adding one line of this exact shape. If the nameof argument names a
    /// different member, the constant takes that member's name as its value, and two constants
    /// would share one key.
    /// </summary>
    public const string Profile_ProfilePage_DateOfBirth = nameof(Profile_ProfilePage_DateOfBirth);
    public const string Profile_ProfilePage_DocumentCenter_Description = nameof(Profile_ProfilePage_DocumentCenter_Description);
    public const string Profile_ProfilePage_DocumentCenter_Title = nameof(Profile_ProfilePage_DocumentCenter_Title);
    public const string Profile_ProfilePage_GroupNumber = nameof(Profile_ProfilePage_GroupNumber);
    public const string Profile_ProfilePage_Header = nameof(Profile_ProfilePage_Header);
    public const string Profile_ProfilePage_HelpAndSupport = nameof(Profile_ProfilePage_HelpAndSupport);
    public const string Profile_ProfilePage_MemberId = nameof(Profile_ProfilePage_MemberId);
    public const string Profile_ProfilePage_MemberName = nameof(Profile_ProfilePage_MemberName);
    public const string Profile_ProfilePage_MyAccount = nameof(Profile_ProfilePage_MyAccount);
    public const string Profile_ProfilePage_UpdateContactInformation_Description = nameof(Profile_ProfilePage_UpdateContactInformation_Description);
    public const string Profile_ProfilePage_UpdateContactInformation_Title = nameof(Profile_ProfilePage_UpdateContactInformation_Title);
    public const string Profile_SecondaryPhoneNumber_Text = nameof(Profile_SecondaryPhoneNumber_Text);
    /// <summary>
    /// Despite the similar meaning suggested by the names, this value, "Profile_Sign_Out_Button",
    /// has no tie to Profile_Logout above.
    /// </summary>
    public const string Profile_Sign_Out_Button = nameof(Profile_Sign_Out_Button);
    public const string Profile_SignInAndSecurity_AccountEmail = nameof(Profile_SignInAndSecurity_AccountEmail);
    public const string Profile_SignInAndSecurity_BadgeText = nameof(Profile_SignInAndSecurity_BadgeText);
    public const string Profile_SignInAndSecurity_ManageEmailPassword_Text = nameof(Profile_SignInAndSecurity_ManageEmailPassword_Text);
    public const string Profile_SignInAndSecurity_Password = nameof(Profile_SignInAndSecurity_Password);
    public const string Profile_SignInAndSecurity_PhoneNumber = nameof(Profile_SignInAndSecurity_PhoneNumber);
    public const string Profile_SignInAndSecurity_PhoneSectionSubText = nameof(Profile_SignInAndSecurity_PhoneSectionSubText);
    public const string Profile_SignInAndSecurity_PhoneSectionVerifyText = nameof(Profile_SignInAndSecurity_PhoneSectionVerifyText);
    public const string Profile_SignInAndSecurity_SubTitle = nameof(Profile_SignInAndSecurity_SubTitle);
    public const string Profile_SignInAndSecurity_Title = nameof(Profile_SignInAndSecurity_Title);
    public const string Profile_SignInAndSecurity_UpdateCommunicationEmail_Text = nameof(Profile_SignInAndSecurity_UpdateCommunicationEmail_Text);
    public const string Profile_SignInAndSecurity_UpdateEmailTitle = nameof(Profile_SignInAndSecurity_UpdateEmailTitle);
    public const string Profile_SignInAndSecurity_UpdatePasswordTitle = nameof(Profile_SignInAndSecurity_UpdatePasswordTitle);
    /// <summary>
    /// Profile_SignInAndSecurityPage_ differs by one word from the Profile_SignInAndSecurity_
    /// prefix used above, and the values differ the same way. A search for one prefix will not find
    /// this key.
    /// </summary>
    public const string Profile_SignInAndSecurityPage_PhoneSectionTitle = nameof(Profile_SignInAndSecurityPage_PhoneSectionTitle);
    public const string Profile_SignInDetailsPageTitle = nameof(Profile_SignInDetailsPageTitle);
    public const string Profile_UpdateAddressForm_AptText = nameof(Profile_UpdateAddressForm_AptText);
    public const string Profile_UpdateAddressForm_CityErrorText = nameof(Profile_UpdateAddressForm_CityErrorText);
    public const string Profile_UpdateAddressForm_CityText = nameof(Profile_UpdateAddressForm_CityText);
    public const string Profile_UpdateAddressForm_MailPhoneText = nameof(Profile_UpdateAddressForm_MailPhoneText);
    public const string Profile_UpdateAddressForm_PhoneNumberErrorText = nameof(Profile_UpdateAddressForm_PhoneNumberErrorText);
    public const string Profile_UpdateAddressForm_PrimaryPhoneText = nameof(Profile_UpdateAddressForm_PrimaryPhoneText);
    public const string Profile_UpdateAddressForm_SecondaryPhone = nameof(Profile_UpdateAddressForm_SecondaryPhone);
    public const string Profile_UpdateAddressForm_StateText = nameof(Profile_UpdateAddressForm_StateText);
    public const string Profile_UpdateAddressForm_StreetErrorText = nameof(Profile_UpdateAddressForm_StreetErrorText);
    public const string Profile_UpdateAddressForm_StreetText = nameof(Profile_UpdateAddressForm_StreetText);
    public const string Profile_UpdateAddressForm_TitleHomeText = nameof(Profile_UpdateAddressForm_TitleHomeText);
    public const string Profile_UpdateAddressForm_TitleMailingText = nameof(Profile_UpdateAddressForm_TitleMailingText);
    public const string Profile_UpdateAddressForm_UpdateFromHomeText = nameof(Profile_UpdateAddressForm_UpdateFromHomeText);
    /// <summary>
    /// Each error key such as this one is an ordinary string constant. The class does no
    /// validation; it only provides the key text.
    /// </summary>
    public const string Profile_UpdateAddressForm_ZipErrorText = nameof(Profile_UpdateAddressForm_ZipErrorText);
    public const string Profile_UpdateAddressForm_ZipText = nameof(Profile_UpdateAddressForm_ZipText);
    public const string Profile_UpdateAddressPage_ErrorSnackText = nameof(Profile_UpdateAddressPage_ErrorSnackText);
    public const string Profile_UpdateAddressPage_Save = nameof(Profile_UpdateAddressPage_Save);
    public const string Profile_UpdateAddressPage_SuccessSnackText = nameof(Profile_UpdateAddressPage_SuccessSnackText);
    public const string Profile_UpdateEmailPage_ConfirmEmailError = nameof(Profile_UpdateEmailPage_ConfirmEmailError);
    public const string Profile_UpdateEmailPage_ErrorSnackText = nameof(Profile_UpdateEmailPage_ErrorSnackText);
    public const string Profile_UpdateEmailPage_NewEmailValidError = nameof(Profile_UpdateEmailPage_NewEmailValidError);
    public const string Profile_UpdateEmailPage_SameEmailError = nameof(Profile_UpdateEmailPage_SameEmailError);
    public const string Profile_UpdateEmailPage_Save = nameof(Profile_UpdateEmailPage_Save);
    public const string Profile_UpdateEmailPage_SuccessSnackText = nameof(Profile_UpdateEmailPage_SuccessSnackText);
    public const string Profile_UpdateEmailPage_Title = nameof(Profile_UpdateEmailPage_Title);
    /// <summary>
    /// Failure and success outcomes get separate keys, "Profile_UpdateLanguageFailed" and
    /// "Profile_UpdateLanguageSuccess". This class holds no flag or value linking them.
    /// </summary>
    public const string Profile_UpdateLanguageFailed = nameof(Profile_UpdateLanguageFailed);
    public const string Profile_UpdateLanguageSuccess = nameof(Profile_UpdateLanguageSuccess);
    public const string Profile_UpdatePhonePage_AddPrimary = nameof(Profile_UpdatePhonePage_AddPrimary);
    public const string Profile_UpdatePhonePage_AddSecondary = nameof(Profile_UpdatePhonePage_AddSecondary);
    public const string Profile_UpdatePhonePage_DeleteSecondary = nameof(Profile_UpdatePhonePage_DeleteSecondary);
    public const string Profile_UpdatePhonePage_Home = nameof(Profile_UpdatePhonePage_Home);
    public const string Profile_UpdatePhonePage_Mobile = nameof(Profile_UpdatePhonePage_Mobile);
    public const string Profile_UpdatePhonePage_SaveChanges = nameof(Profile_UpdatePhonePage_SaveChanges);
    /// <summary>
    /// A const in a static class is reached only through the type name, for example
    /// ProfileResourcesKeys.Profile_UpdatePhonePage_Title. Referencing assemblies embed the value,
    /// so removing or renaming this line affects them only once they are rebuilt.
    /// </summary>
    public const string Profile_UpdatePhonePage_Title = nameof(Profile_UpdatePhonePage_Title);
}
