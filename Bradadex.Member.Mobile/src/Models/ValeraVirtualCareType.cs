/*
 * Fills the inherited card properties for a behavioral-health video vendor in its constructor.
 * Name, image and wait time come from vendorModel. The remaining labels are LocalizedStrings tied
 * to behavioral-health resource keys, and they refresh when the culture changes. The pill and
 * button keys are shared with other cards. The bullet block holds one header and three lines.
 */
using Bradadex.Member.Mobile.Models.Observables;
using System.Collections.ObjectModel;

namespace Bradadex.Member.Mobile.Models
{
    public class ValeraVirtualCareType : VirtualCareCareTypeModel
    {
        public ValeraVirtualCareType(VendorModel vendorModel)
        {
            VirtualCareType = VirtualCareType.Valera;
            // VendorName is read lazily, so a null vendor or name shows as an empty string.
            CareType = new LocalizedString(() => vendorModel?.VendorName ?? string.Empty);
            CareTypeImage = vendorModel?.ImageName;
            // This stays null when vendorModel is null.
            AvgResponseTimeText = vendorModel?.WaitTime;
            SubHeaderText = new LocalizedString("BehavioralHealth_Valera_Subheader");
            PillText = new LocalizedString("BehavioralHealth_Video_Appointment");
            ConnectText = new LocalizedString("BehavioralHealth_Valera_Overview");
            ButtonText = new LocalizedString("BehavioralHealth_Schedule_Visit");

            BulletPoints = new ObservableCollection<BulletModel>()
            {
                new BulletModel()
                {
                    Header = new LocalizedString("BehavioralHealth_WhatToExpect"),
                    BulletText = new ObservableCollection<BulletTextModel>
                    {
                        new BulletTextModel()
                        {
                            Text = new LocalizedString("BehavioralHealth_Valera_WhatToExpect_Line1")
                        },
                        new BulletTextModel()
                        {
                            Text = new LocalizedString("BehavioralHealth_Valera_WhatToExpect_Line2")
                        },
                        new BulletTextModel()
                        {
                            Text = new LocalizedString("BehavioralHealth_Valera_WhatToExpect_Line3")
                        },
                    }
                }
            };
        }
    }
}
