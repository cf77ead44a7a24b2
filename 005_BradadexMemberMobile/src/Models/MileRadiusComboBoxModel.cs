namespace Bradadex.Member.Mobile.Models;

/// <summary>
/// One mile radius choice of the PCP search picker.
/// </summary>
public class MileRadiusComboBoxModel
{
    public string Value { get; set; }

    public override string ToString() => Value;
}
