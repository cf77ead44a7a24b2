/*
 * Builds the card content for everyday care through in-app messaging, setting the base card
 * properties from resource keys and a local image name.
 */
using Bradadex.Member.Mobile.Models.Observables;
using System.Collections.ObjectModel;

namespace Bradadex.Member.Mobile.Models
{
    /// <summary>
    /// Card model for everyday health care (in-app messaging).
    /// </summary>
    public class EverydayCareVirtualCareType : VirtualCareCareTypeModel
    {
        public EverydayCareVirtualCareType()
        {
            VirtualCareType = VirtualCareType.EverydayCare;
            CareType = new LocalizedString("VirtualCare_Card_Everyday_Header");
            CareTypeImage = "everydaycare";
            AvgResponseTimeText = new LocalizedString("VirtualCare_Card_ResponseTime_2hr");
            PillText = new LocalizedString("VirtualCare_Pill_Message");
            ConnectText = new LocalizedString("VirtualCare_EverydayHealthCare_ConnectText");
            ButtonText = new LocalizedString("VirtualCare_StartVisit_Text");
            // Left empty but non-null, so this card has no what-to-expect group. SubHeaderText is
            // not set here and keeps whatever the base gives it.
            BulletPoints = new ObservableCollection<BulletModel>();
        }
    }
}
