/*
 * Fills the base care-type card fields for one vendor: the name, image and wait time come from the
 * VendorModel, and every other text is a fixed localization key. A null vendorModel still builds a
 * card, with an empty name and a null image and wait time.
 */
using Bradadex.Member.Mobile.Models.Observables;
using System.Collections.ObjectModel;

namespace Bradadex.Member.Mobile.Models
{
    /// <summary>
    /// Card model for the Amwell vendor on the behavioral health page.
    /// </summary>
    public class AmwellVirtualCareType : VirtualCareCareTypeModel
    {
        public AmwellVirtualCareType(VendorModel vendorModel)
        {
            VirtualCareType = VirtualCareType.Amwell;
            // The name is passed as a delegate over vendorModel, and ?? turns a null vendor or
            // name into empty text instead of null.
            CareType = new LocalizedString(() => vendorModel?.VendorName ?? string.Empty);
            CareTypeImage = vendorModel?.ImageName;
            AvgResponseTimeText = vendorModel?.WaitTime;
            SubHeaderText = new LocalizedString("BehavioralHealth_Amwell_Subheader");
            PillText = new LocalizedString("BehavioralHealth_Video_Appointment");
            ConnectText = new LocalizedString("BehavioralHealth_Amwell_ConnectText");
            ButtonText = new LocalizedString("BehavioralHealth_Schedule_Visit");
            // One bullet group with a header and three lines; the other vendor cards build the
            // same shape with their own keys.
            BulletPoints = new ObservableCollection<BulletModel>()
            {
                new BulletModel()
                {
                    Header = new LocalizedString("BehavioralHealth_WhatToExpect"),
                    BulletText = new ObservableCollection<BulletTextModel>
                    {
                        new BulletTextModel()
                        {
                            Text = new LocalizedString("BehavioralHealth_Amwell_WhatToExpect_Line1")
                        },
                        new BulletTextModel()
                        {
                            Text = new LocalizedString("BehavioralHealth_Amwell_WhatToExpect_Line2")
                        },
                        new BulletTextModel()
                        {
                            Text = new LocalizedString("BehavioralHealth_Amwell_WhatToExpect_Line3")
                        },
                    }
                }
            };
        }
    }
}
