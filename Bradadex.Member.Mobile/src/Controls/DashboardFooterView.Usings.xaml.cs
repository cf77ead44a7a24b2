using CommunityToolkit.Maui.Converters;
using Bradadex.Member.Mobile.Converters;
using Bradadex.Member.Mobile.Models.Dashboard;

namespace Bradadex.Member.Mobile.Controls;

public partial class DashboardFooterView : Border
{
}
