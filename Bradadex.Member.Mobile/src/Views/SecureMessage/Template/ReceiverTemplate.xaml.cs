/*
 * Code-behind whose constructor loads the paired XAML markup for the receiver template.
 */
namespace Bradadex.Member.Mobile.Views.SecureMessage.Template;

public partial class ReceiverTemplate
{
	public ReceiverTemplate()
	{
		InitializeComponent();
    }
}
