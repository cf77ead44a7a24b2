using Bradadex.Member.Mobile.Services;
using Bradadex.Member.Mobile.ViewModels;

namespace Bradadex.Member.Mobile.Views;

#pragma warning disable CS1591
public partial class BenefitsAndCoveragePage : FadePage
{
}
#pragma warning restore CS1591
