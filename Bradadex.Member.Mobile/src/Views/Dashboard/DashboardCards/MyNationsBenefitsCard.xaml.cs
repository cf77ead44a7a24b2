namespace Bradadex.Member.Mobile.Views.Dashboard.DashboardCards;

/// <summary>
/// The Home tab's Nations benefit card balances; bound to a MyNationsBenefitsCardViewModel.
/// </summary>
public partial class MyNationsBenefitsCard : DashboardCard
{
    public MyNationsBenefitsCard()
    {
        InitializeComponent();
    }
}
