/*
 * Picks the view template for each attachment item by mapping an AttachmentModel's state to one of
 * four templates. Items of any other type get null, so no template is chosen for them.
 */
using Bradadex.Member.Mobile.Models;

namespace Bradadex.Member.Mobile.Views.SecureMessage.Template;

class AttachmentTemplateSelector : DataTemplateSelector
{
    /// <summary>
    /// Each template property defaults to a DataTemplate built from the view type of the same name,
    /// so the selector works without assignment; the setters allow replacing any of them.
    /// </summary>
    public DataTemplate ValidAttachmentTemplate { get; set; } = new DataTemplate(typeof(ValidAttachmentTemplate));
    public DataTemplate InvalidAttachmentTemplate { get; set; } = new DataTemplate(typeof(InvalidAttachmentTemplate));
    public DataTemplate MalwareAttachmentTemplate { get; set; } =new DataTemplate(typeof(MalwareAttachmentTemplate));
    public DataTemplate UnavailableAttachmentTemplate { get; set; } = new DataTemplate(typeof(UnavailableAttachmentTemplate));

    protected override DataTemplate? OnSelectTemplate(object item, BindableObject container)
    {
        if (item is AttachmentModel model)
        {
            // Any state not listed in the switch falls through to the valid template.
            return model.AttachmentState switch
            {
                AttachmentEnums.AttachmentState.Invalid => InvalidAttachmentTemplate,
                AttachmentEnums.AttachmentState.Malware => MalwareAttachmentTemplate,
                AttachmentEnums.AttachmentState.Unavailable => UnavailableAttachmentTemplate,
                _ => ValidAttachmentTemplate
            };
        }

        return null;
    }
}
