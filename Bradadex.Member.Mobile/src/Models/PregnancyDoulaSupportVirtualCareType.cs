/*
 * Builds the card for pregnancy and doula support from fixed resource keys and a local image. It
 * sets the header, a match-time text in the response-time slot, the pill, connect text and button,
 * and one what-to-expect group of three lines. No vendor data is read, so all instances match.
 */
using Bradadex.Member.Mobile.Models.Observables;
using System.Collections.ObjectModel;

namespace Bradadex.Member.Mobile.Models
{
    /// <summary>
    /// Card model for pregnancy and doula support.
    /// </summary>
    public class PregnancyDoulaSupportVirtualCareType : VirtualCareCareTypeModel
    {
        public PregnancyDoulaSupportVirtualCareType()
        {
            VirtualCareType = VirtualCareType.PregnancyDoulaSupport;
            CareType = new LocalizedString("VirtualCare_PregnancyDoulaSupport_Header");
            CareTypeImage = "person_pregnant";
            // The response-time slot carries a matching-time text here, not a visit wait.
            AvgResponseTimeText = new LocalizedString("VirtualCare_PregnancyDoulaSupport_MatchWithin24Hrs");
            PillText = new LocalizedString("VirtualCare_PregnancyDoulaSupport_PillText");
            ConnectText = new LocalizedString("VirtualCare_PregnancyDoulaSupport_MaeText");
            ButtonText = new LocalizedString("VirtualCare_PregnancyDoulaSupport_ScheduleVisit");
            // Lines appear in list order: first-time users, the initial consultation, then access.
            // Each instance gets its own collection.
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
