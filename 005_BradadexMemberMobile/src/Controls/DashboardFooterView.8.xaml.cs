namespace Bradadex.Member.Mobile.Controls;

public partial class DashboardFooterView : Border
{
}
