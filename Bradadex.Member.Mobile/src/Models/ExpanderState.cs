/*
 * Four expander states; Collapse is 0 and so the default value.
 */
namespace Bradadex.Member.Mobile.Models;

public enum ExpanderState
{
    Collapse,
    Expand,
    Select,
    DeSelect
}
