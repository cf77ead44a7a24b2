/*
 * Builds the fixed card content for the behavioral health video-appointment option. The
 * constructor fills every display property of the shared VirtualCareCareTypeModel base from
 * resource keys and a local image name, so a new instance is ready to bind without further calls.
 * No vendor or member data is read, so every instance carries identical content.
 */
using Bradadex.Member.Mobile.Models.Observables;
using System.Collections.ObjectModel;

namespace Bradadex.Member.Mobile.Models
{
    /// <summary>
    /// Card model for behavioral health care (video appointment).
    /// </summary>
    public class BehavioralHealthVirtualCareType : VirtualCareCareTypeModel
    {
        public BehavioralHealthVirtualCareType()
        {
            VirtualCareType = VirtualCareType.BehavioralHealthCare;
            CareType = new LocalizedString("VirtualCare_Card_Behavioral_Header");
            CareTypeImage = "behavioralcare";
            // The response time is fixed resource text, not taken from a vendor's WaitTime as the
            // vendor-backed cards do.
            AvgResponseTimeText = new LocalizedString("VirtualCare_Card_ResponseTime_7_28days");
            SubHeaderText = new LocalizedString("VirtualCare_Behavioral_Health_Description");
            PillText = new LocalizedString("VirtualCare_Pill_VideoAppointment");
            ConnectText = new LocalizedString("VirtualCare_Behavioral_ConnectText");
            ButtonText = new LocalizedString("BehavioralHealth_Schedule_Visit");
            // One what-to-expect group of three lines, shown in list order. Each instance builds
            // its own collection, so editing one card's bullets leaves other cards untouched.
            BulletPoints = new ObservableCollection<BulletModel>()
            {
                new BulletModel()
                {
                    Header = new LocalizedString("VirtualCare_WhatToExpect"),
                    BulletText = new ObservableCollection<BulletTextModel>
                    {
                        new BulletTextModel()
                        {
                            Text = new LocalizedString("VirtualCare_Behavioral_WhatToExpect_Line1")
                        },
                        new BulletTextModel()
                        {
                            Text = new LocalizedString("VirtualCare_Behavioral_WhatToExpect_Line2")
                        },
                        new BulletTextModel()
                        {
                            Text = new LocalizedString("VirtualCare_Behavioral_WhatToExpect_Line3")
                        },
                    }
                }
            };
        }
    }
}
