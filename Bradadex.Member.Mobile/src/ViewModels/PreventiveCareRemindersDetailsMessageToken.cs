/*
 * Empty token type that marks messages for the preventive care details page.
 */
using Bradadex.Member.Mobile.Messages;

namespace Bradadex.Member.Mobile.ViewModels;

public class PreventiveCareRemindersDetailsMessageToken : MessageToken<PreventiveCareRemindersDetailsMessageToken>
{
}
