/*
 * Fills the inherited card properties for an infant-feeding support vendor offered as video
 * appointments. Name, image and wait time come from vendorModel. The pill, header, description,
 * button and bullet texts are resource-keyed LocalizedStrings that update on a culture change. The
 * pill and button keys are the same ones the behavioral-health cards use. The bullet block holds
 * three lines.
 */
using Bradadex.Member.Mobile.Models.Observables;
using System.Collections.ObjectModel;

namespace Bradadex.Member.Mobile.Models
{
    public class LittleFootprintsAmwellVirtualCareType: VirtualCareCareTypeModel
    {
        public LittleFootprintsAmwellVirtualCareType(VendorModel vendorModel)
        {
            VirtualCareType = VirtualCareType.Amwell;
            // This is evaluated lazily, and a null vendorModel or VendorName becomes an empty
            // string.
            CareType = new LocalizedString(() => vendorModel?.VendorName ?? string.Empty);
            CareTypeImage = vendorModel?.ImageName;
            PillText = new LocalizedString("BehavioralHealth_Video_Appointment");
            // This is left null when vendorModel is null.
            AvgResponseTimeText = vendorModel?.WaitTime;
            SubHeaderText = new LocalizedString("VirtualCare_LittleFootprints_InfantFeedingSupport_Header");
            ConnectText = new LocalizedString("VirtualCare_Little_Footprints_Amwell_ConnectText");
            // This key is shared, so editing its resource also changes the button on the other
            // cards that use it.
            ButtonText = new LocalizedString("BehavioralHealth_Schedule_Visit");
            
            BulletPoints = new ObservableCollection<BulletModel>()
            {
                new BulletModel()
                {
                    Header = new LocalizedString("VirtualCare_WhatToExpect"),
                    BulletText = new ObservableCollection<BulletTextModel>
                    {
                        new BulletTextModel()
                        {
                            Text =new LocalizedString("VirtualCare_Little_Footprints_Amwell_WhatToExpect_Line1")
                        },
                        new BulletTextModel()
                        {
                            Text = new LocalizedString("VirtualCare_Little_Footprints_Amwell_WhatToExpect_Line2")
                        },
                        new BulletTextModel()
                        {
                            Text = new LocalizedString("VirtualCare_Little_Footprints_Amwell_WhatToExpect_Line3")
                        }
                    }
                }
            };
        }
    }
}
