/*
 * Code-behind whose constructor loads the paired XAML markup for the sender template.
 */
namespace Bradadex.Member.Mobile.Views.SecureMessage.Template;

public partial class SenderTemplate
{
	public SenderTemplate()
	{
		InitializeComponent();
	}
}
