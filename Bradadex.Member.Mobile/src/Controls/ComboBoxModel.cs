/*
 * Holds one combo box item: a localized name and a disabled flag.
 */
using Bradadex.Member.Mobile.Models.Observables;

namespace Bradadex.Member.Mobile.Controls;

public class ComboBoxModel
{
    public LocalizedString Name {get;set;}
    public bool IsDisabled {get;set;}
}
