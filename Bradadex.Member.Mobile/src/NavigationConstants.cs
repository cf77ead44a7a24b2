/*
 * Holds navigation key names and the outside links the app opens. The nameof members are keys
 * whose values equal their names; the rest are full links with a scheme, apart from the
 * display-only text described beside it. The guides come in English and Spanish pairs per plan
 * type, and the two links in each pair differ only in the language word at the end.
 */
namespace Bradadex.Member.Mobile;
public static class NavigationConstants
{
    /// <summary>
    /// Keys whose values are their member names; renaming one also changes the key.
    /// </summary>
    public const string BaseWebViewPageType = nameof(BaseWebViewPageType);
    public const string IdCardFullScreenImageSource = nameof(IdCardFullScreenImageSource);
    public const string ClaimDetailSelectedClaim = nameof(ClaimDetailSelectedClaim);
    public const string IDCardsOpenOnDental = nameof(IDCardsOpenOnDental);
    public const string UpdateEmailAddress = nameof(UpdateEmailAddress);

    public const string SocialSecurityUrl = "https://www.health.ny.gov/health_care/medicaid/ldss";
    
    public const string NYStateOfHealthUrl = "https://nystateofhealth.ny.gov";
    
    public const string VermontHealthConnectUrl = "https://portal.healthconnect.vermont.gov/";
    
    /// <summary>
    /// Display text without a scheme. The link itself is BradadexPortalUrl.
    /// </summary>
    public const string BradadexPortalUrlAsText = "HealthPlan.example";

    public const string BradadexPortalUrl = "https://my.health-plan.example";

    public const string SMSTermsOfUseUrl = "https://www.health-plan.example/sms-terms-of-use";
    
    public const string IRSWebsiteUrl = "https://www.irs.gov/forms-pubs/about-form-1099-misc";
    
    /// <summary>
    /// Holds an address, whereas AppConfigurationConstants.NationsBenefitsUrl holds only the name
    /// of a configuration key.
    /// </summary>
    public const string NationsBenefitsUrl = "https://portal.benefits-vendor.example/";

    public const string OTCBenefitsUrl = "https://www.health-plan.example/plans/medicare/supplemental-benefits/over-the-counter";

    /// <summary>
    /// Another nameof key, of the same page-type kind as BaseWebViewPageType.
    /// </summary>
    public const string EmailAndPasswordWebViewPageType = nameof(EmailAndPasswordWebViewPageType);

    /// <summary>
    /// The name of a query string parameter, not a link.
    /// </summary>
    public const string LanguageUrlParameter = "language";
    public const string FindDentistUrl = "https://www.health-plan.example/find-care/find-a-dentist";
    /// <summary>
    /// The same host as NationsBenefitsUrl, with the activation path spelled out in full.
    /// </summary>
    public const string NationsBenefitsActivateUrl = "https://portal.benefits-vendor.example/Activate";
    public const string MedicaidMemberGuideEnglish = "https://www.health-plan.example/-/media/project/plan/healthcare/documents/handbooks/medicaid-managed-care-member-guide-english.pdf";
    public const string MedicaidMemberGuideSpanish = "https://www.health-plan.example/-/media/project/plan/healthcare/documents/handbooks/medicaid-managed-care-member-guide-spanish.pdf";
    public const string ChpMemberGuideEnglish = "https://www.health-plan.example/-/media/project/plan/healthcare/documents/handbooks/child-health-plus-member-guide-english.pdf";
    public const string ChpMemberGuideSpanish = "https://www.health-plan.example/-/media/project/plan/healthcare/documents/handbooks/child-health-plus-member-guide-spanish.pdf";
    public const string HarpMemberGuideEnglish = "https://www.health-plan.example/-/media/project/plan/healthcare/documents/handbooks/harmonious-health-care-plan-member-guide-english.pdf";
    public const string HarpMemberGuideSpanish = "https://www.health-plan.example/-/media/project/plan/healthcare/documents/handbooks/harmonious-health-care-plan-member-guide-spanish.pdf";
}
