using Microsoft.Extensions.Configuration;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Graphics.Text;
using Bradadex.Member.Mobile.Common;
using Bradadex.Member.Mobile.Controls;
using Bradadex.Member.Mobile.Views.DeductibleAndLimits.Templates;


namespace Bradadex.Member.Mobile.Views.DeductibleAndLimits.Subviews;

public partial class DeductiblesLimitsView : ContentView
{
}
