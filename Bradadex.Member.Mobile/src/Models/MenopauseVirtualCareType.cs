/*
 * Builds the card for menopause care. The constructor sets the base card's header, image,
 * response-time text, pill, connect text and button label from fixed resource keys, and adds one
 * what-to-expect group of four lines. No vendor data is read, so every instance is identical;
 * SubHeaderText is not set and keeps the base value.
 */
using Bradadex.Member.Mobile.Models.Observables;
using System.Collections.ObjectModel;

namespace Bradadex.Member.Mobile.Models
{
    /// <summary>
    /// Card model for menopause care (Elektra).
    /// </summary>
    public class MenopauseVirtualCareType : VirtualCareCareTypeModel
    {
        public MenopauseVirtualCareType()
        {
            VirtualCareType = VirtualCareType.MenopauseCare;
            CareType = new LocalizedString("VirtualCare_MenopauseCare_Header");
            CareTypeImage = "hands_holding_heart";
            // Fixed resource text, not a vendor's WaitTime as on the vendor-backed cards.
            AvgResponseTimeText = new LocalizedString("VirtualCare_MenopauseCare_ResponseTime_2Weeks");
            PillText = new LocalizedString("VirtualCare_Pill_VideoAppointment");
            ConnectText = new LocalizedString("VirtualCare_MenopauseCare_ConnectText");
            ButtonText = new LocalizedString("VirtualCare_MenopauseCare_GoToElektra_Text");
            // A new collection for each instance, holding one header and four lines in display
            // order. Reordering the BulletTextModel entries reorders the card.
            BulletPoints = new ObservableCollection<BulletModel>()
            {
                new BulletModel()
                {
                    Header = new LocalizedString("VirtualCare_WhatToExpect"),
                    BulletText = new ObservableCollection<BulletTextModel>
                    {
                        new BulletTextModel()
                        {
                            Text = new LocalizedString("VirtualCare_MenopauseCare_WhatToExpect_Line1")
                        },
                        new BulletTextModel()
                        {
                            Text = new LocalizedString("VirtualCare_MenopauseCare_WhatToExpect_Line2")
                        },
                        new BulletTextModel()
                        {
                            Text = new LocalizedString("VirtualCare_MenopauseCare_WhatToExpect_Line3")
                        },
                        new BulletTextModel()
                        {
                            Text = new LocalizedString("VirtualCare_MenopauseCare_WhatToExpect_Line4")
                        },
                    }
                }
            };
        }
    }
}
