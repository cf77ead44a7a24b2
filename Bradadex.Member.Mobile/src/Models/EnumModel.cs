using Bradadex.Member.Mobile.Models.Observables;

namespace Bradadex.Member.Mobile.Models;

/// <summary>
/// One choice of an enum shown in a picker: the value and its localized description.
/// </summary>
public class EnumModel<T>
{
    public EnumModel()
    {
    }

    public EnumModel(T value)
    {
        Value = value;
        Description = new LocalizedString(value?.ToString());
    }

    public T Value { get; set; }

    public LocalizedString Description { get; set; }

    public override string ToString() => Description?.ToString() ?? Value?.ToString();
}
