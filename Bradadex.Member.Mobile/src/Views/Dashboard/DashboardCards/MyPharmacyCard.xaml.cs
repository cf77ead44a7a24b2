namespace Bradadex.Member.Mobile.Views.Dashboard.DashboardCards;

/// <summary>
/// The Pharmacy tab's primary pharmacy; bound to the PharmacyViewModel.
/// </summary>
public partial class MyPharmacyCard : DashboardCard
{
    public MyPharmacyCard()
    {
        InitializeComponent();
    }
}
