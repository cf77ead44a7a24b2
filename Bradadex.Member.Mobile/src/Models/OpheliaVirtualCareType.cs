/*
 * Builds the card for the Ophelia vendor. Name, image and wait time come from the passed
 * VendorModel, and the rest comes from fixed resource keys, including a what-to-expect group of
 * four lines. The vendor argument may be null; the card then has an empty title and a null image
 * and response-time text.
 */
using Bradadex.Member.Mobile.Models.Observables;
using System.Collections.ObjectModel;

namespace Bradadex.Member.Mobile.Models
{
    /// <summary>
    /// Card model for the Ophelia vendor (opioid addiction treatment).
    /// </summary>
    public class OpheliaVirtualCareType : VirtualCareCareTypeModel
    {
        public OpheliaVirtualCareType(VendorModel vendorModel)
        {
            VirtualCareType = VirtualCareType.Ophelia;
            // The lambda runs only when invoked, so the title reads VendorName at that time rather
            // than at construction.
            CareType = new LocalizedString(() => vendorModel?.VendorName ?? string.Empty);
            CareTypeImage = vendorModel?.ImageName;
            AvgResponseTimeText = vendorModel?.WaitTime;
            SubHeaderText = new LocalizedString("BehavioralHealth_Ophelia_Header");
            // Same pill key as the intensive outpatient card: a video appointment label rather
            // than a vendor price.
            PillText = new LocalizedString("BehavioralHealth_Video_Appointment");
            ConnectText = new LocalizedString("BehavioralHealth_Ophelia_Overview");
            ButtonText = new LocalizedString("BehavioralHealth_Schedule_Visit");
            BulletPoints = new ObservableCollection<BulletModel>()
            {
                new BulletModel()
                {
                    // Header and lines use BehavioralHealth_ keys rather than the VirtualCare_
                    // keys of the fixed-content cards.
                    Header = new LocalizedString("BehavioralHealth_WhatToExpect"),
                    BulletText = new ObservableCollection<BulletTextModel>
                    {
                        new BulletTextModel()
                        {
                            Text = new LocalizedString("BehavioralHealth_Ophelia_WhatToExpect_Line1")
                        },
                        new BulletTextModel()
                        {
                            Text = new LocalizedString("BehavioralHealth_Ophelia_WhatToExpect_Line2")
                        },
                        new BulletTextModel()
                        {
                            Text = new LocalizedString("BehavioralHealth_Ophelia_WhatToExpect_Line3")
                        },
                        new BulletTextModel()
                        {
                            Text = new LocalizedString("BehavioralHealth_Ophelia_WhatToExpect_Line4")
                        },
                    }
                }
            };
        }
    }
}
