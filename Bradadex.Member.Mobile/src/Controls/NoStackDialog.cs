namespace Bradadex.Member.Mobile.Controls;

/// <summary>
/// Popup content of the stack noncompliance card: the stack benefit period and whether the member has a
/// noncompliance history.
/// </summary>
public class NoStackDialog : ContentView
{
    public NoStackDialog(string? stackBenefitPeriod, bool noncompliantHistory)
    {
        Content = new VerticalStackLayout
        {
            Padding = 20,
            Spacing = 10,
            Children =
            {
                new Label { Text = stackBenefitPeriod },
                new MaterialIcon { Icon = noncompliantHistory ? MaterialOutlinedRounded.Warning : MaterialOutlinedRounded.Info }
            }
        };
    }
}
