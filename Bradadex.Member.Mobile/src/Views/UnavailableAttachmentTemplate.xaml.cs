/*
 * Code-behind for an attachment view that loads its XAML layout and relays delete taps.
 */
namespace Bradadex.Member.Mobile.Views
{
    public partial class UnavailableAttachmentTemplate : AttachmentTemplate
    {
        public UnavailableAttachmentTemplate()
        {
            this.InitializeComponent();
        }
        
        private void DeleteButtonClicked(object sender, global::Microsoft.Maui.Controls.TappedEventArgs e)
        {
            // Overload resolution picks the parameterless DeleteButtonClicked, so this does not
            // recurse.
            DeleteButtonClicked();
        }
    }
}
