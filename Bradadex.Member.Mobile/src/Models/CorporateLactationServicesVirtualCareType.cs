/*
 * Sets up the card for one lactation and infant-feeding vendor by assigning the inherited
 * VirtualCareCareTypeModel properties in the constructor. Only the name and image come from the
 * VendorModel. The response-time line, like the other texts, uses a fixed resource key, so it does
 * not follow the vendor's own wait time. Each LocalizedString re-resolves on a culture change, and
 * the single bullet block holds five lines in the order listed.
 */
using Bradadex.Member.Mobile.Models.Observables;
using System.Collections.ObjectModel;

namespace Bradadex.Member.Mobile.Models
{
    public class CorporateLactationServicesVirtualCareType : VirtualCareCareTypeModel
    {
        public CorporateLactationServicesVirtualCareType(VendorModel vendorModel)
        {
            VirtualCareType = VirtualCareType.CorporateLactationServices;
            // VendorName is read lazily through the lambda, and a null vendorModel or VendorName
            // produces an empty string.
            CareType = new LocalizedString(() => vendorModel?.VendorName ?? string.Empty);
            CareTypeImage = vendorModel?.ImageName;
            // Unlike most cards in this folder, the wait time is not taken from vendorModel, so
            // changing the vendor's WaitTime has no effect on this card.
            AvgResponseTimeText = new LocalizedString("VirtualCare_LF_CLS_StartInAsLittle");
            SubHeaderText = new LocalizedString("VirtualCare_LF_CLS_Infant_Feeding_Support");
            PillText = new LocalizedString("VirtualCare_Video_Appointment_PillText");
            ConnectText = new LocalizedString("VirtualCare_LF_CLS_Description");
            ButtonText = new LocalizedString("VirtualCare_NutritionDiet_ScheduleVisit");
            
            BulletPoints = new ObservableCollection<BulletModel>()
            {
                new BulletModel()
                {
                    Header = new LocalizedString("VirtualCare_WhatToExpect"),
                    BulletText = new ObservableCollection<BulletTextModel>
                    {
                        new BulletTextModel()
                        {
                            Text = new LocalizedString("VirtualCare_LF_CLS_WhatToExpect_Line1")
                        },
                        new BulletTextModel()
                        {
                            Text = new LocalizedString("VirtualCare_LF_CLS_WhatToExpect_Line2")
                        },
                        new BulletTextModel()
                        {
                            Text = new LocalizedString("VirtualCare_LF_CLS_WhatToExpect_Line3")
                        },
                        new BulletTextModel()
                        {
                            Text = new LocalizedString("VirtualCare_LF_CLS_WhatToExpect_Line4")
                        },
                        new BulletTextModel()
                        {
                            Text = new LocalizedString("VirtualCare_LF_CLS_WhatToExpect_Line5")
                        }
                    }
                }
            };
        }
    }
}
