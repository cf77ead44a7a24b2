/*
 * Base for bottom-sheet actions carrying a localized label, a primary flag and an automation id,
 * all settable after construction.
 */
using System.Diagnostics.CodeAnalysis;

namespace Bradadex.Member.Mobile.Controls;

[SuppressMessage(
    "Roslynator",
    "RCS1102:Make class static.",
    Justification = "<Pending>")]
public abstract class BottomSheetAction
{
    public Models.Observables.LocalizedString Text { get; set; }
    public bool IsPrimary { get; set; }

    public string AutomationId { get; set; }
}
