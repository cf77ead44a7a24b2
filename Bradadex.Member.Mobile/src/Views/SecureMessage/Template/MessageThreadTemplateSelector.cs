/*
 * Chooses the sender template for messages the user wrote and the receiver template for all other
 * messages; items of any other type get null.
 */
using Bradadex.Member.Mobile.Models;

namespace Bradadex.Member.Mobile.Views.SecureMessage.Template;

class MessageThreadTemplateSelector : DataTemplateSelector
{
    /// <summary>
    /// Neither template has a default, so an unassigned one makes the selector return null for that
    /// kind of message.
    /// </summary>
    public DataTemplate ReceiverItemTemplate { get; set; }

    public DataTemplate SenderItemTemplate { get; set; }

    protected override DataTemplate? OnSelectTemplate(object item, BindableObject container)
    {
        if (item is MessagesModel model)
        {
            if (model.IsFromUser)
            {
                return SenderItemTemplate;
            }

            return ReceiverItemTemplate;
        }

        return null;
    }
}
