/*
 * Code-behind for a MAUI vertical stack layout whose content is declared in XAML.
 */
using Microsoft.Maui.Controls;

namespace Bradadex.Member.Mobile.Views.Claims.Subviews;

public partial class ExplainMyBillView : VerticalStackLayout
{
	public ExplainMyBillView()
	{
		// Builds the child controls from the paired XAML markup.
		InitializeComponent();
	}
}
