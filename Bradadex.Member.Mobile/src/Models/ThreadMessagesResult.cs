/*
 * Result envelope for one thread's messages: the thread under Data.Threads, plus an error list, a
 * success flag and a status.
 */
using System.Collections.Generic;

namespace Bradadex.Member.Mobile.Models;

/// <summary>
/// The messages of one thread (mapped from the portal's thread messages result).
/// </summary>
public class ThreadMessagesResult
{
    public ThreadMessagesById Data { get; set; }

    public ICollection<string> Errors { get; set; }

    /// <summary>
    /// Nullable, so a missing flag means neither success nor failure. Status is carried separately.
    /// </summary>
    public bool? IsSuccessful { get; set; }

    public ThreadResultStatus Status { get; set; }
}

public class ThreadMessagesById
{
    /// <summary>
    /// Holds a single MessageThread, not a collection.
    /// </summary>
    public MessageThread Threads { get; set; }
}

public class MessageThread
{
    public string Topic { get; set; }

    public string InquireForName { get; set; }

    public string RegardingMpi { get; set; }

    public bool IsFavorite { get; set; }

    public bool IsArchived { get; set; }

    public List<AttachmentModel> Attachments { get; set; }

    public List<MessagesModel> Messages { get; set; }

    public bool HasMalware { get; set; }

    public bool HasNewMessage { get; set; }

    public List<string> MessageAlerts { get; set; }
}
