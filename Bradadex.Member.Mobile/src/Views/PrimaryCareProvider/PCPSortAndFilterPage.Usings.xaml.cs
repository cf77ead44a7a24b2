using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;
using Microsoft.Maui.Controls.Shapes;
using Microsoft.Maui.Controls.Xaml;
using Bradadex.Member.Mobile.Models.Observables;
using Bradadex.Member.Mobile.Models;

namespace Bradadex.Member.Mobile.Views.PrimaryCareProvider;

public partial class PCPSortAndFilterPage : FadePage
{
}
