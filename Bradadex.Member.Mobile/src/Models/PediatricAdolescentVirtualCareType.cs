/*
 * Builds the card for pediatric and adolescent care by phone call. It sets every display text from
 * resource keys and adds a secondary link text.
 */
using Bradadex.Member.Mobile.Models.Observables;
using System.Collections.ObjectModel;

namespace Bradadex.Member.Mobile.Models
{
    /// <summary>
    /// Card model for pediatric and adolescent virtual care (phone call).
    /// </summary>
    public class PediatricAdolescentVirtualCareType : VirtualCareCareTypeModel
    {
        public PediatricAdolescentVirtualCareType()
        {
            VirtualCareType = VirtualCareType.PediatricAdolescentCare;
            CareType = new LocalizedString("VirtualCare_Card_Pediatric_Header");
            CareTypeImage = "pediatriccare";
            AvgResponseTimeText = new LocalizedString("VirtualCare_Card_ResponseTime_20min");
            PillText = new LocalizedString("VirtualCare_Pill_PhoneCall");
            ConnectText = new LocalizedString("VirtualCare_PediatricAdolescentCare_ConnectText");
            ButtonText = new LocalizedString("VirtualCare_StartVisit_Text");
            // The after-visit summaries link text; the urgent care card sets the same key.
            SecondaryButtonText = new LocalizedString("VirtualCare_AfterVisitSummariesLink");
            // Empty, so the card has no what-to-expect group.
            BulletPoints = new ObservableCollection<BulletModel>();
        }
    }
}
