/*
 * Content view whose constructor only loads its XAML-defined layout.
 */
using Bradadex.Member.Mobile.Common;

namespace Bradadex.Member.Mobile.Views.DeductibleAndLimits.Templates;

public partial class NoItemTemplate : ContentView
{
	public NoItemTemplate()
	{
		InitializeComponent();
	}
}
