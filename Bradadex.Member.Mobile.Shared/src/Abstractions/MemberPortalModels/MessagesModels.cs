/*
 * Declares request bodies and response shapes for member message threads: listing threads, reading
 * messages, creating threads, replying, and setting a flag on a batch of threads. Responses are
 * wrapped in result envelopes whose Data holds GetThreadsResult or CreateMessageThreadResult, and
 * the listed threads sit one level down in ThreadPaginationDto.Values. Attachments travel inline
 * as AttachmentsDto, with file bytes carried as base64 text. Every property omits nulls when
 * written and skips JSON nulls when read.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;
using Newtonsoft.Json;

namespace Bradadex.Member.Mobile.Abstractions.MemberPortalModels
{
    /// <summary>
    /// Member ids whose messages may be returned. A null list is left out of the JSON entirely
    /// rather than sent as null.
    /// </summary>
    public class GetMessagesRequest
    {
        [JsonProperty("viewableMemberIds", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public ICollection<string> ViewableMemberIds { get; set; }
    }

    /// <summary>
    /// Same JSON shape as UpdateThreadsRequest below. UpdateValue is a non-nullable bool, so it is
    /// always written and defaults to false, and a body whose value was never set sends false for
    /// every listed thread id.
    /// </summary>
    public class ArchiveThreadMessageBody
    {
        [JsonProperty("threadIds", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public ICollection<string> ThreadIds { get; set; }

        [JsonProperty("updateValue", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public bool UpdateValue { get; set; }
    }

    /// <summary>
    /// The body names no update kind, so one instance serializes identically whichever flag it is
    /// meant to change.
    /// </summary>
    public class UpdateThreadsRequest
    {
        [JsonProperty("threadIds", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public ICollection<string> ThreadIds { get; set; }

        [JsonProperty("updateValue", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public bool UpdateValue { get; set; }
    }

    /// <summary>
    /// Each EnumMember value equals its member name, so under a converter that honours EnumMember
    /// the wire text is Viewed or Favorite. Renaming a member in C# would not change that text.
    /// </summary>
    public enum UpdateTypeEnum
    {
        [EnumMember(Value = "Viewed")]
        Viewed = 0,

        [EnumMember(Value = "Favorite")]
        Favorite = 1,
    }

    /// <summary>
    /// Reply to an existing thread identified by ThreadId. RegardingMpi, Body and Attachments are
    /// omitted when null, so a reply without attachments sends no attachments key.
    /// </summary>
    public class ReplyMessageBody
    {
        [JsonProperty("threadId", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string ThreadId { get; set; }

        [JsonProperty("regardingMpi", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string RegardingMpi { get; set; }

        [JsonProperty("body", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string Body { get; set; }

        [JsonProperty("attachments", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public ICollection<AttachmentsDto> Attachments { get; set; }
    }

    /// <summary>
    /// Starts a new thread. It differs from a reply by sending Topic instead of ThreadId, and the
    /// created thread's id comes back in CreateMessageThreadResult.
    /// </summary>
    public class CreateMessageThreadBody
    {
        [JsonProperty("regardingMpi", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string RegardingMpi { get; set; }

        [JsonProperty("topic", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string Topic { get; set; }

        [JsonProperty("body", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string Body { get; set; }

        [JsonProperty("attachments", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public ICollection<AttachmentsDto> Attachments { get; set; }
    }

    public class CreateMessageThreadResult
    {
        [JsonProperty("createdThreadId", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string CreatedThreadId { get; set; }
    }

    /// <summary>
    /// Status uses BradadexResult_GetThreadsResultStatus with a capital G. C# treats that as a
    /// different type from the lowercase-g status in BradadexResult_getThreadsResult, and values of
    /// one are not assignable to the other. As in the other envelopes, a missing status reads as
    /// Success.
    /// </summary>
    public class BradadexResult_CreateThreadResult
    {
        [JsonProperty("data", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public CreateMessageThreadResult Data { get; set; }

        [JsonProperty("errors", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public ICollection<string> Errors { get; set; }

        [JsonProperty("isSuccessful", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public bool? IsSuccessful { get; set; }

        [JsonProperty("status", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        [JsonConverter(typeof(Newtonsoft.Json.Converters.StringEnumConverter))]
        public BradadexResult_GetThreadsResultStatus? Status { get; set; } = BradadexResult_GetThreadsResultStatus.Success;
    }

    public class BradadexResult_getThreadsResult
    {
        [JsonProperty("data", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public GetThreadsResult Data { get; set; }

        [JsonProperty("errors", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public ICollection<string> Errors { get; set; }

        [JsonProperty("isSuccessful", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public bool? IsSuccessful { get; set; }

        [JsonProperty("status", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        [JsonConverter(typeof(Newtonsoft.Json.Converters.StringEnumConverter))]
        public BradadexResult_getThreadsResultStatus? Status { get; set; } = BradadexResult_getThreadsResultStatus.Success;
    }

    /// <summary>
    /// Threads wraps the list one level deeper, so thread entries sit at threads.values in the
    /// JSON.
    /// </summary>
    public class GetThreadsResult
    {
        [JsonProperty("threads", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public ThreadPaginationDto Threads { get; set; }
    }

    public class ThreadPaginationDto
    {
        [JsonProperty("values", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public ICollection<ThreadDto> Values { get; set; }
    }

    /// <summary>
    /// Summary row for one thread. Every flag is bool?, so null (key absent) is a third state
    /// beside true and false. LastMessageDate is parsed as a date with offset.
    /// </summary>
    public class ThreadDto
    {
        [JsonProperty("id", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string Id { get; set; }

        [JsonProperty("topic", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string Topic { get; set; }

        [JsonProperty("regardingMpi", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string RegardingMpi { get; set; }

        [JsonProperty("regardingForName", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string RegardingForName { get; set; }

        [JsonProperty("messagePreview", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string MessagePreview { get; set; }

        [JsonProperty("lastMessageDate", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public System.DateTimeOffset? LastMessageDate { get; set; }

        [JsonProperty("hasNewMessage", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public bool? HasNewMessage { get; set; }

        [JsonProperty("hasAttachments", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public bool? HasAttachments { get; set; }

        [JsonProperty("isFavorite", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public bool? IsFavorite { get; set; }

        [JsonProperty("isArchived", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public bool? IsArchived { get; set; }

        [JsonProperty("isActive", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public bool? IsActive { get; set; }
    }

    /// <summary>
    /// Despite the plural name, Threads holds a single MessageThreadDto, not a collection.
    /// </summary>
    public class GetThreadMessagesResult
    {
        [JsonProperty("threads", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public MessageThreadDto Threads { get; set; }
    }

    /// <summary>
    /// One message in a thread. IsFromUser is a plain bool, so a missing value reads as false and
    /// marks the message as not from the user, while IsNew stays null when absent.
    /// </summary>
    public class MessagesDto
    {
        [JsonProperty("id", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string Id { get; set; }

        [JsonProperty("isNew", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public bool? IsNew { get; set; }

        [JsonProperty("isFromUser", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public bool IsFromUser { get; set; }

        [JsonProperty("authorName", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string AuthorName { get; set; }

        [JsonProperty("messageBody", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string MessageBody { get; set; }

        [JsonProperty("timestamp", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public System.DateTimeOffset? Timestamp { get; set; }

        [JsonProperty("attachments", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public ICollection<AttachmentsDto> Attachments { get; set; }
    }

    /// <summary>
    /// Inline attachment whose File is a byte[] that Json.NET writes and reads as base64. The JSON
    /// grows by about a third over the raw size, since every 3 bytes become 4 characters. Status is
    /// free text.
    /// </summary>
    public class AttachmentsDto
    {
        [JsonProperty("id", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string Id { get; set; }

        [JsonProperty("name", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string Name { get; set; }

        [JsonProperty("file", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public byte[] File { get; set; }

        [JsonProperty("status", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string Status { get; set; }
    }

    /// <summary>
    /// Carries only id and name, with no file bytes or status. It is a separate type from
    /// AttachmentsDto and cannot be used in its place.
    /// </summary>
    public class AttachmentDto
    {
        [JsonProperty("id", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string Id { get; set; }

        [JsonProperty("name", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string Name { get; set; }
    }
}
