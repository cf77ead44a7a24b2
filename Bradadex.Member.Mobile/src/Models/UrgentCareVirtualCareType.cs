/*
 * Builds the virtual urgent care card (phone call) from fixed resource keys and a local image,
 * with a secondary link text and no what-to-expect lines.
 */
using Bradadex.Member.Mobile.Models.Observables;
using System.Collections.ObjectModel;

namespace Bradadex.Member.Mobile.Models
{
    /// <summary>
    /// Card model for virtual urgent care (phone call with a doctor).
    /// </summary>
    public class UrgentCareVirtualCareType : VirtualCareCareTypeModel
    {
        public UrgentCareVirtualCareType()
        {
            VirtualCareType = VirtualCareType.UrgentCare;
            CareType = new LocalizedString("VirtualCare_Card_UrgentCare_Header");
            CareTypeImage = "urgentcare";
            // Shares the response-time key with the pediatric card.
            AvgResponseTimeText = new LocalizedString("VirtualCare_Card_ResponseTime_20min");
            SubHeaderText = new LocalizedString("VirtualCare_AdultAndPediatricUrgentCare_Header");
            PillText = new LocalizedString("VirtualCare_Pill_PhoneCall");
            ConnectText = new LocalizedString("VirtualCare_UrgentCare_ConnectText");
            ButtonText = new LocalizedString("VirtualCare_StartVisit_Text");
            // Same after-visit summaries link key as the pediatric card.
            SecondaryButtonText = new LocalizedString("VirtualCare_AfterVisitSummariesLink");
            // Empty but non-null bullet collection.
            BulletPoints = new ObservableCollection<BulletModel>();
        }
    }
}
