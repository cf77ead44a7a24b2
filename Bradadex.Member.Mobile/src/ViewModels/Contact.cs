/*
 * Holds one contact choice: how to reach it, the address or number, and an optional preset
 * message.
 */
using Bradadex.Member.Mobile.Controls;

namespace Bradadex.Member.Mobile.ViewModels;

public class Contact : BottomSheetAction
{
    public ContactType ContactType { get; set; }
    public string ContactInformation { get; set; }
    public string DefaultMessage { get; set; }
}
