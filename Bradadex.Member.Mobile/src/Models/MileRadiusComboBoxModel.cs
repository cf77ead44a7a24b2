namespace Bradadex.Member.Mobile.Models;

/// <summary>
/// One mile radius choice of the PCP search picker.
/// </summary>
public class MileRadiusComboBoxModel
{
    public MileRadiusComboBoxModel()
    {
    }

    /// <summary>
    /// A choice of <paramref name="mileRadiusOption"/> miles, shown as <paramref name="text"/> when
    /// given (a prompt entry has no miles).
    /// </summary>
    public MileRadiusComboBoxModel(int? mileRadiusOption, string text = null)
    {
        Value = text ?? mileRadiusOption?.ToString();
    }

    public string Value { get; set; }

    /// <summary>
    /// The miles of this choice; null for the prompt entry.
    /// </summary>
    public int? MileRadiusOption => int.TryParse(Value, out var miles) ? miles : null;

    public override string ToString() => Value;
}
