/*
 * Plain request and result shapes for secure messaging: flag updates or archiving over a list of
 * thread ids, replies into an existing thread, and new threads with topic, body and attachments.
 * CreateMessageThreadResult carries the created thread's id.
 */
using System.Collections.Generic;

namespace Bradadex.Member.Mobile.Models;

/// <summary>
/// App-side request bodies of secure messaging; ThreadsProfile maps them to the portal's.
/// </summary>
public class ArchiveThreadMessageBody
{
    public ICollection<string> ThreadIds { get; set; }

    public bool UpdateValue { get; set; }
}

public class UpdateThreadsRequest
{
    public ICollection<string> ThreadIds { get; set; }

    public bool UpdateValue { get; set; }
}

/// <summary>
/// Names the two thread flags, viewed and favorite, that an update can target.
/// </summary>
public enum UpdateTypeEnum
{
    Viewed,
    Favorite,
}

public class ReplyMessageBody
{
    public string ThreadId { get; set; }

    public string RegardingMpi { get; set; }

    public string Body { get; set; }

    public ICollection<AttachmentModel> Attachments { get; set; }
}

public class CreateMessageThreadBody
{
    public string RegardingMpi { get; set; }

    public string Topic { get; set; }

    public string Body { get; set; }

    public ICollection<AttachmentModel> Attachments { get; set; }
}

public class CreateMessageThreadResult
{
    public string CreatedThreadId { get; set; }
}
