/*
 * Carries one profile and settings update: email, portal and plan choices, contact details, SMS
 * consent, and four MoC string lists.
 */
using System.Collections.Generic;

namespace Bradadex.Member.Mobile.Models
{
    public class UpdateProfileAndSettings
    {

        public string Email { get; set; }
        /// <summary>
        /// Nullable values can stay unset, which is not the same as false or any chosen status.
        /// </summary>
        public bool? HasPortalAccount { get; set; }
        public PlanInfoType? PlanInfoAndDocs { get; set; }
        public PortalContactInformation PortalContactInformation { get; set; }
        public SmsConsentStatus? SmsConsentStatus {  get; set; }
        /// <summary>
        /// No list is created here, so an unset list stays null rather than empty.
        /// </summary>
        public List<string> CareManagementMoC { get; set; }
        public List<string> EducationAndResourcesMoC { get; set; }
        public List<string> EventsAndPromotionsMoC { get; set; }
        public List<string> ProviderFeedbackMoC { get; set; }
    }
}
