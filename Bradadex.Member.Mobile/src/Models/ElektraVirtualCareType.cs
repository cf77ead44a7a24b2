/*
 * Builds the menopause-care card for one vendor by assigning the inherited card properties in the
 * constructor. It is tagged with the category value MenopauseCare, so code that branches on
 * VirtualCareType treats it under that category. Name, image and wait time come from vendorModel.
 * The rest are resource-keyed LocalizedStrings that refresh on a culture change, and the bullet
 * block has four lines.
 */
using Bradadex.Member.Mobile.Models.Observables;
using System.Collections.ObjectModel;

namespace Bradadex.Member.Mobile.Models
{
    public class ElektraVirtualCareType : VirtualCareCareTypeModel
    {
        public ElektraVirtualCareType(VendorModel vendorModel)
        {
            VirtualCareType = VirtualCareType.MenopauseCare;
            // A null vendorModel or name yields an empty string, and the name is evaluated each
            // time Value is read.
            CareType = new LocalizedString(() => vendorModel?.VendorName ?? string.Empty);
            CareTypeImage = vendorModel?.ImageName;
            // This is null when vendorModel is null; no empty fallback is applied.
            AvgResponseTimeText = vendorModel?.WaitTime;
            SubHeaderText = new LocalizedString("VirtualCare_Card_Menopause_Header");
            PillText = new LocalizedString("VirtualCare_Video_Appointment_PillText");
            ConnectText = new LocalizedString("VirtualCare_MenopauseCare_ConnectText");
            ButtonText = new LocalizedString("VirtualCare_Elektra_Goto");

            BulletPoints = new ObservableCollection<BulletModel>()
            {
                new BulletModel()
                {
                    Header = new LocalizedString("VirtualCare_WhatToExpect"),
                    BulletText = new ObservableCollection<BulletTextModel>
                    {
                        new BulletTextModel()
                        {
                            Text = new LocalizedString("VirtualCare_Elektra_WhatToExpect_Line1")
                        },
                        new BulletTextModel()
                        {
                            Text = new LocalizedString("VirtualCare_Elektra_WhatToExpect_Line2")
                        },
                        new BulletTextModel()
                        {
                            Text = new LocalizedString("VirtualCare_Elektra_WhatToExpect_Line3")
                        },
                        new BulletTextModel()
                        {
                            Text = new LocalizedString("VirtualCare_Elektra_WhatToExpect_Line4")
                        },
                    }
                }
            };
        }
    }
}
