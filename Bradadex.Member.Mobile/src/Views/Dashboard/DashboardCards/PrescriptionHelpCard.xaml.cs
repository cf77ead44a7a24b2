/*
 * A dashboard card whose visible content is defined entirely in XAML.
 */
using Bradadex.Member.Mobile.ViewModels;

namespace Bradadex.Member.Mobile.Views.Dashboard.DashboardCards;

public partial class PrescriptionHelpCard : DashboardCard
{
    public PrescriptionHelpCard()
    {
        // Builds the XAML layout; must run before named elements are used.
        InitializeComponent();
    }
}
