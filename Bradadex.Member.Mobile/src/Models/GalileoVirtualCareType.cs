/*
 * Describes the card for an in-app messaging doctor vendor by filling the inherited
 * VirtualCareCareTypeModel properties in its constructor. Vendor name, image and wait time come
 * from the VendorModel argument. Every remaining label is a LocalizedString bound to a resource
 * key and re-read on a culture change. Its bullet section uses the Details header rather than What
 * to Expect, with five lines in the order listed.
 */
using Bradadex.Member.Mobile.Models.Observables;
using System.Collections.ObjectModel;

namespace Bradadex.Member.Mobile.Models
{
    public class GalileoVirtualCareType : VirtualCareCareTypeModel
    {
        public GalileoVirtualCareType(VendorModel vendorModel)
        {
            VirtualCareType = VirtualCareType.Galileo;
            // VendorName is read on demand, so a missing vendor or name shows as an empty string
            // rather than throwing.
            CareType = new LocalizedString(() => vendorModel?.VendorName ?? string.Empty);
            // The image and wait time are read once here and stay null if vendorModel is null.
            CareTypeImage = vendorModel?.ImageName;
            AvgResponseTimeText = vendorModel?.WaitTime;
            SubHeaderText = new LocalizedString("VirtualCare_Galileo_Header");
            PillText = new LocalizedString("VirtualCare_InAppMessaging_PillText");
            ConnectText = new LocalizedString("VirtualCare_EverydayHealthCare_ConnectText");
            ButtonText = new LocalizedString("VirtualCare_TalkToAGalileoDoctor");
            
            BulletPoints = new ObservableCollection<BulletModel>()
            {
                new BulletModel()
                {
                    // The urgent-care card uses the same header key, so editing this resource
                    // changes both cards.
                    Header = new LocalizedString("VirtualCare_Details"),
                    BulletText = new ObservableCollection<BulletTextModel>
                    {
                        new BulletTextModel()
                        {
                            Text = new LocalizedString("VirtualCare_Details_InAppDoctorChat")
                        },
                        new BulletTextModel()
                        {
                            Text = new LocalizedString("VirtualCare_Details_InAppResponse")
                        },
                        new BulletTextModel()
                        {
                            Text = new LocalizedString("VirtualCare_Details_NoAppointmentNeeded")
                        },
                        new BulletTextModel()
                        {
                            Text = new LocalizedString("VirtualCare_Details_FirstTimeUsersRegister")
                        },
                        new BulletTextModel()
                        {
                            Text = new LocalizedString("VirtualCare_Details_AvailableForPatients18AndOver")
                        },
                    }
                }
            };
        }
    }
}
