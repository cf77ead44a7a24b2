/*
 * MAUI content view whose layout is declared in XAML and loaded by the constructor.
 */
using Microsoft.Maui.Controls;
using Microsoft.Maui.Controls.Shapes;

using Bradadex.Member.Mobile.Converters;
using Bradadex.Member.Mobile.Models.MemberPortal;

namespace Bradadex.Member.Mobile.Views.DeductibleAndLimits.Templates;

public partial class AggregateDollarLimitTemplate : ContentView
{
	public AggregateDollarLimitTemplate()
	{
		// Skipping this call leaves the view empty.
		InitializeComponent();
	}
}
