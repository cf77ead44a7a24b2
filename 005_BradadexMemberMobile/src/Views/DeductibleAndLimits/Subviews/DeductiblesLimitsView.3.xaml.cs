using Microsoft.Extensions.Configuration;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Graphics.Text;
using Bradadex.Authentication.Client;
using Bradadex.Member.Mobile.Common;
using Bradadex.Member.Mobile.Common.Config;
using Bradadex.Member.Mobile.Controls;
using Bradadex.Member.Mobile.ViewModels.DeductiblesLimits;
using Bradadex.Member.Mobile.ViewModels.DeductiblesLimits.Cells;
using Bradadex.Member.Mobile.ViewModels.Services.Capability;
using Bradadex.Member.Mobile.ViewModels.Services.Navigation;
using Bradadex.Member.Mobile.Views.DeductibleAndLimits.Templates;
using Bradadex.Member.Mobile.Views.DeductibleAndLimits.Views;
using Bradadex.Services.MemberPortalApi.Types;


namespace Bradadex.Member.Mobile.Views.DeductibleAndLimits.Subviews;

public partial class DeductiblesLimitsView : ContentView
{
    /// <summary>
    /// Typed as object, so callers must cast the result before using it as a template.
    /// </summary>
    static object LoadDataTemplate()
    {
        // A new instance is built on every call, so no two callers ever share one.
        return new AggregateDollarLimitTemplate();
    }
}
