/*
 * Code-behind for a MAUI content view whose layout is defined in XAML.
 */
namespace Bradadex.Member.Mobile.Views.DeductibleAndLimits.Templates;
using Microsoft.Maui.Controls;

public partial class NonDollarLimitTemplate : ContentView
{
	/// <summary>
	/// Loads the paired XAML, which builds this view's child controls.
	/// </summary>
	public NonDollarLimitTemplate() => InitializeComponent();
}
