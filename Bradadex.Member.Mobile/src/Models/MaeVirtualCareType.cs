/*
 * Builds the pregnancy and doula-support card for one vendor by assigning the inherited card
 * properties in the constructor. The vendor's name, image and wait time come from vendorModel. All
 * other texts are LocalizedStrings keyed to pregnancy-doula resources and refresh when the culture
 * changes. The bullet block has one header and three lines, in the order listed.
 */
using Bradadex.Member.Mobile.Models.Observables;
using System.Collections.ObjectModel;

namespace Bradadex.Member.Mobile.Models
{
    public class MaeVirtualCareType : VirtualCareCareTypeModel
    {
        public MaeVirtualCareType(VendorModel vendorModel)
        {
            VirtualCareType = VirtualCareType.Mae;
            // The lambda reads VendorName at each evaluation and falls back to an empty string
            // when either vendorModel or the name is null.
            CareType = new LocalizedString(() => vendorModel?.VendorName ?? string.Empty);
            CareTypeImage = vendorModel?.ImageName;
            // This is null when vendorModel is null, since no fallback is given.
            AvgResponseTimeText = vendorModel?.WaitTime;
            SubHeaderText = new LocalizedString("VirtualCare_PregnancyDoulaSupport_Header");
            PillText = new LocalizedString("VirtualCare_PregnancyDoulaSupport_PillText");
            ConnectText = new LocalizedString("VirtualCare_PregnancyDoulaSupport_MaeText");
            ButtonText = new LocalizedString("VirtualCare_PregnancyDoulaSupport_ScheduleVisit");
            BulletPoints = new ObservableCollection<BulletModel>()
            {
                new BulletModel()
                {
                    Header = new LocalizedString("VirtualCare_WhatToExpect"),
                    BulletText = new ObservableCollection<BulletTextModel>
                    {
                        new BulletTextModel()
                        {
                            Text = new LocalizedString("VirtualCare_PregnancyDoulaSupport_FirstTimeUsersInfo")
                        },
                        new BulletTextModel()
                        {
                            Text = new LocalizedString("VirtualCare_PregnancyDoulaSupport_InitialConsultationInfo")
                        },
                        new BulletTextModel()
                        {
                            Text = new LocalizedString("VirtualCare_PregnancyDoulaSupport_MaeAccessInfo")
                        },
                    }
                }
            };
        }
    }
}
