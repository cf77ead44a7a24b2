/*
 * Code-behind for an attachment view that builds its layout from XAML and passes delete taps on.
 */
namespace Bradadex.Member.Mobile.Views
{
    public partial class InvalidAttachmentTemplate : AttachmentTemplate
    {
        public InvalidAttachmentTemplate()
        {
            this.InitializeComponent();
        }
        
        private void DeleteButtonClicked(object sender, global::Microsoft.Maui.Controls.TappedEventArgs e)
        {
            // Calls the parameterless DeleteButtonClicked overload, not this two-argument handler.
            DeleteButtonClicked();
        }
    }
}
