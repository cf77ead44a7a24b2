/*
 * Assigns the inherited card properties for a phone-based urgent-care vendor in its constructor.
 * Name, image and wait time come from vendorModel. The other labels are resource-keyed
 * LocalizedStrings that refresh on a culture change. Among these cards it alone also sets
 * SecondaryButtonText, and its bullet block uses the Details header with three lines.
 */
using Bradadex.Member.Mobile.Models.Observables;
using System.Collections.ObjectModel;

namespace Bradadex.Member.Mobile.Models
{
    /// <summary>
    /// Card model for the Sytanix vendor, covering adult and pediatric urgent care by phone.
    /// </summary>
    public class SytanixVirtualCareType : VirtualCareCareTypeModel
    {
        public SytanixVirtualCareType(VendorModel vendorModel)
        {
            VirtualCareType = VirtualCareType.Sytanix;
            // A null vendorModel or VendorName becomes an empty string, and the name is read
            // afresh each time Value is evaluated.
            CareType = new LocalizedString(() => vendorModel?.VendorName ?? string.Empty);
            CareTypeImage = vendorModel?.ImageName;
            // This is null if vendorModel is null.
            AvgResponseTimeText = vendorModel?.WaitTime;
            SubHeaderText = new LocalizedString("VirtualCare_AdultAndPediatricUrgentCare_Header");
            PillText = new LocalizedString("VirtualCare_PhoneCall_PillText");
            ConnectText = new LocalizedString("VirtualCare_UrgentCare_ConnectText");
            ButtonText = new LocalizedString("VirtualCare_StartVisit_Text");
            // This is the second action label; the other cards leave this property at whatever the
            // base type holds.
            SecondaryButtonText = new LocalizedString("VirtualCare_AfterVisitSummariesLink");
            
            BulletPoints = new ObservableCollection<BulletModel>()
            {
                new BulletModel()
                {
                    Header = new LocalizedString("VirtualCare_Details"),
                    BulletText = new ObservableCollection<BulletTextModel>
                    {
                        new BulletTextModel()
                        {
                            Text = new LocalizedString("VirtualCare_Details_NoAppointmentNecessary")
                        },
                        new BulletTextModel()
                        {
                            Text = new LocalizedString("VirtualCare_Details_PhoneCallWithADoctor")
                        },
                        new BulletTextModel()
                        {
                            Text = new LocalizedString("VirtualCare_Details_ConnectWithDoctor20MinuteAverage")
                        }
                    }
                }
            };
        }
    }
}
