/*
 * A reusable content view whose constructor builds its XAML-declared layout.
 */
namespace Bradadex.Member.Mobile.Views.DeductibleAndLimits.Templates;

public partial class EmbeddedDeductibleTemplate : ContentView
{
	public EmbeddedDeductibleTemplate()
	{
		InitializeComponent();
	}
}
