/*
 * Code-behind for an attachment view that builds its XAML layout and relays delete taps.
 */
namespace Bradadex.Member.Mobile.Views
{
    public partial class ValidAttachmentTemplate : AttachmentTemplate
    {
        public ValidAttachmentTemplate()
        {
            this.InitializeComponent();
        }
        
        private void DeleteButtonClick(object sender, global::Microsoft.Maui.Controls.TappedEventArgs e)
        {
            // Forwards the tap to the parameterless DeleteButtonClicked, dropping sender and event
            // arguments.
            DeleteButtonClicked();
        }
    }
}
