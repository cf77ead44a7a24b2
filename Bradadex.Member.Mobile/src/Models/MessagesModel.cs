using System.Collections.Generic;

namespace Bradadex.Member.Mobile.Models;

/// <summary>
/// One message of a thread. FormattedMessageBody is the body with tappable links, set by the
/// thread page's view model.
/// </summary>
public class MessagesModel
{
    public string Id { get; set; }

    public bool? IsNew { get; set; }

    public bool IsFromUser { get; set; }

    public string AuthorName { get; set; }

    public string MessageBody { get; set; }

    public DateTimeOffset? Timestamp { get; set; }

    public ICollection<AttachmentModel> Attachments { get; set; }

    public FormattedString FormattedMessageBody { get; set; }

    public IEnumerable<AttachmentModel> AllAttachments => Attachments ?? [];
}
