namespace Bradadex.Member.Mobile.Views.Dashboard.DashboardCards
{
	public partial class MyMedicationsCard : DashboardCard
	{
		public MyMedicationsCard()
		{
			InitializeComponent();
		}
	}
}
