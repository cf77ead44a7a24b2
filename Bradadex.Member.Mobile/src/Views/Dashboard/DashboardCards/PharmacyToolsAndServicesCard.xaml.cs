/*
 * Dashboard card whose code-behind only loads the layout declared in its XAML.
 */
using Bradadex.Member.Mobile.ViewModels;

namespace Bradadex.Member.Mobile.Views.Dashboard.DashboardCards;

public partial class PharmacyToolsAndServicesCard : DashboardCard
{
    public PharmacyToolsAndServicesCard()
    {
        InitializeComponent();
    }
}
