/*
 * Fills the inherited card properties for one behavioral-health video vendor in its constructor,
 * so the object is complete as soon as it is created. Name, image and wait time come from the
 * VendorModel argument. Every other text is a LocalizedString tied to a resource key, which
 * re-reads its value when the culture changes. The bullet section is one header followed by five
 * lines, kept in the order listed.
 */
using Bradadex.Member.Mobile.Models.Observables;
using System.Collections.ObjectModel;

namespace Bradadex.Member.Mobile.Models
{
    public class BraveHealthVirtualCareType : VirtualCareCareTypeModel
    {
        public BraveHealthVirtualCareType(VendorModel vendorModel)
        {
            VirtualCareType = VirtualCareType.BraveHealth;
            // The lambda defers reading VendorName until Value is read. The two null checks make a
            // missing vendor or name show as an empty string rather than throwing.
            CareType = new LocalizedString(() => vendorModel?.VendorName ?? string.Empty);
            CareTypeImage = vendorModel?.ImageName;
            // There is no fallback here: a null vendorModel leaves both the image and the
            // wait-time text null.
            AvgResponseTimeText = vendorModel?.WaitTime;
            SubHeaderText = new LocalizedString("BehavioralHealth_Brave_Header");
            PillText = new LocalizedString("BehavioralHealth_Video_Appointment");
            ConnectText = new LocalizedString("BehavioralHealth_Brave_Overview");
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
                            Text = new LocalizedString("BehavioralHealth_Brave_WhatToExpect_Line1")
                        },
                        new BulletTextModel()
                        {
                            Text = new LocalizedString("BehavioralHealth_Brave_WhatToExpect_Line2")
                        },
                        new BulletTextModel()
                        {
                            Text = new LocalizedString("BehavioralHealth_Brave_WhatToExpect_Line3")
                        },
                        new BulletTextModel()
                        {
                            Text = new LocalizedString("BehavioralHealth_Brave_WhatToExpect_Line4")
                        },
                        new BulletTextModel()
                        {
                            Text = new LocalizedString("BehavioralHealth_Brave_WhatToExpect_Line5")
                        }
                    }
                }
            };
        }
    }
}
