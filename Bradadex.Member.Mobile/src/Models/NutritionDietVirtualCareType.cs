/*
 * Builds the nutrition and diet card in two modes, chosen by whether a VendorModel is passed. With
 * a vendor, the title, image, wait time and price pill come from it. With null, fixed resource
 * text and the local "nutrition_diet" image are used, and the wait time stays null. Subheader,
 * connect text, button and three what-to-expect lines are fixed either way.
 */
using Bradadex.Member.Mobile.Models.Observables;
using System.Collections.ObjectModel;

namespace Bradadex.Member.Mobile.Models
{
    /// <summary>
    /// Card model for nutrition and diet; the V2 page passes the Amwell vendor card, V1 passes null.
    /// </summary>
    public class NutritionDietVirtualCareType : VirtualCareCareTypeModel
    {
        public NutritionDietVirtualCareType(VendorModel vendorModel)
        {
            VirtualCareType = VirtualCareType.NutritionAndDiet;
            // The lambda reads VendorName on each invocation. A vendor with a null name gives an
            // empty title, not the resource header.
            CareType = vendorModel is null ? new LocalizedString("VirtualCare_Card_Nutrition_Diet_Header") : new LocalizedString(() => vendorModel.VendorName ?? string.Empty);
            // The local image is also the fallback when a vendor has no ImageName.
            CareTypeImage = vendorModel?.ImageName ?? "nutrition_diet";
            AvgResponseTimeText = vendorModel?.WaitTime;
            SubHeaderText = new LocalizedString("VirtualCare_NutritionDiet_Header");
            // VisitCost replaces the video-appointment pill when present; a vendor with a null
            // VisitCost falls back to it.
            PillText = vendorModel?.VisitCost ?? new LocalizedString("VirtualCare_Pill_VideoAppointment");
            ConnectText = new LocalizedString("VirtualCare_NutritionDiet_ConnectText");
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
                            Text = new LocalizedString("VirtualCare_NutritionDiet_WhatToExpect_Line1")
                        },
                        new BulletTextModel()
                        {
                            Text = new LocalizedString("VirtualCare_NutritionDiet_WhatToExpect_Line2")
                        },
                        new BulletTextModel()
                        {
                            Text = new LocalizedString("VirtualCare_NutritionDiet_WhatToExpect_Line3")
                        },
                    }
                }
            };
        }
    }
}
