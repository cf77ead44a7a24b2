/*
 * Builds the message thread page and makes its message list render every item with a
 * SenderTemplate.
 */
using Bradadex.Member.Mobile.Views.SecureMessage.Template;

namespace Bradadex.Member.Mobile.Views;

public partial class MessageThreadPage : FadePage
{
	public MessageThreadPage()
	{
        InitializeComponent();
        // Runs after InitializeComponent, which creates MessageThreadCollection from the XAML.
        LoadDataTemplate();
    }

    void LoadDataTemplate()
    {
        // The factory creates a new SenderTemplate for each displayed item.
        MessageThreadCollection.ItemTemplate =
            new DataTemplate(() => new SenderTemplate());
    }
}
