/*
 * Builds the card for intensive outpatient therapy from a vendor record. Name, image and wait time
 * come from the passed VendorModel; subheader, pill, overview, button and four what-to-expect
 * lines come from fixed resource keys. A null vendorModel is tolerated throughout: the card gets
 * an empty title and a null image and wait time instead of throwing.
 */
using Bradadex.Member.Mobile.Models.Observables;
using System.Collections.ObjectModel;

namespace Bradadex.Member.Mobile.Models
{
    /// <summary>
    /// Card model for Charlie Health (intensive outpatient therapy).
    /// </summary>
    public class IntensiveOutpatientTherapyCareType : VirtualCareCareTypeModel
    {
        public IntensiveOutpatientTherapyCareType(VendorModel vendorModel)
        {
            VirtualCareType = VirtualCareType.Charlie;
            // The lambda reads VendorName each time it is invoked, not once here. A null vendor or
            // a null name yields an empty string.
            CareType = new LocalizedString(() => vendorModel?.VendorName ?? string.Empty);
            CareTypeImage = vendorModel?.ImageName;
            // WaitTime is assigned as is, so a null vendor or a missing wait time leaves the
            // response-time text null.
            AvgResponseTimeText = vendorModel?.WaitTime;
            SubHeaderText = new LocalizedString("VirtualCare_Intensive_Outpatient_Therapy");
            PillText = new LocalizedString("BehavioralHealth_Video_Appointment");
            ConnectText = new LocalizedString("VirtualCare_IntensiveOutpatientTherapy_CharlieHealthOverview");
            ButtonText = new LocalizedString("BehavioralHealth_Schedule_Visit");
            BulletPoints = new ObservableCollection<BulletModel>()
            {
                new BulletModel()
                {
                    // Uses the BehavioralHealth_ header key rather than the
                    // VirtualCare_WhatToExpect key used by the fixed-content cards.
                    Header = new LocalizedString("BehavioralHealth_WhatToExpect"),
                    BulletText = new ObservableCollection<BulletTextModel>
                    {
                        new BulletTextModel()
                        {
                            Text = new LocalizedString("VirtualCare_BehavioralHealth_Charlie_WhatToExpect_Line1")
                        },
                        new BulletTextModel()
                        {
                            Text = new LocalizedString("VirtualCare_BehavioralHealth_Charlie_WhatToExpect_Line2")
                        },
                        new BulletTextModel()
                        {
                            Text = new LocalizedString("VirtualCare_BehavioralHealth_Charlie_WhatToExpect_Line3")
                        },
                        new BulletTextModel()
                        {
                            Text = new LocalizedString("VirtualCare_BehavioralHealth_Charlie_WhatToExpect_Line4")
                        },
                    }
                }
            };
        }
    }
}
