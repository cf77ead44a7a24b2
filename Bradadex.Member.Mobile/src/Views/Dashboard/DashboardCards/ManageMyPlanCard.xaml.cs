/*
 * DashboardCard subclass whose constructor only loads its XAML-declared layout.
 */
namespace Bradadex.Member.Mobile.Views.Dashboard.DashboardCards;

public partial class ManageMyPlanCard : DashboardCard
{
	public ManageMyPlanCard()
	{
		InitializeComponent();
	}
}
