/*
 * Creates a new ReceiverTemplate view whenever the data template is loaded, and gives that view
 * its own name scope.
 */
using Microsoft.Maui.Controls.Internals;

namespace Bradadex.Member.Mobile.Views
{
	public partial class MessageThreadPage : FadePage
	{
		private sealed partial class ReceiverTemplateLoader
		{
			internal object LoadDataTemplate()
			{
				var receiverTemplate = new global::Bradadex.Member.Mobile.Views.SecureMessage.Template.ReceiverTemplate();
				// A separate scope for each instance keeps element names from clashing across
				// repeated template views.
				NameScope templateScope = new NameScope();
				NameScope.SetNameScope(receiverTemplate, templateScope);
				return receiverTemplate;
			}
		}
	}
}
