using Bradadex.Member.Mobile.Abstractions.MemberPortalModels;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.CodeDom.Compiler;
using System.Diagnostics.CodeAnalysis;

namespace Bradadex.Member.Mobile.Abstractions.MemberPortalModels
{
    [SuppressMessage("Microsoft.Naming", "CA1716:IdentifiersShouldNotMatchKeywords", MessageId = "System.String.System.ICloneable.Clone()")]    
    [GeneratedCode("NJsonSchema", "10.0.22.0 (Newtonsoft.Json v11.0.0.0)")]
    public class BradadexResult_archiveThreadsResult 
    {
        [JsonProperty("data", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public object Data { get; set; }
    
        [JsonProperty("errors", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public System.Collections.Generic.ICollection<string> Errors { get; set; }
    
        [JsonProperty("isSuccessful", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public bool? IsSuccessful { get; set; }
    
        [JsonProperty("status", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        [JsonConverter(typeof(Newtonsoft.Json.Converters.StringEnumConverter))]
        public BradadexResult_GetThreadsResultStatus? Status { get; set; } = BradadexResult_GetThreadsResultStatus.Success;
    }
    
    [SuppressMessage("Microsoft.Naming", "CA1716:IdentifiersShouldNotMatchKeywords", MessageId = "System.String.System.ICloneable.Clone()")]    
    [GeneratedCode("NJsonSchema", "10.0.22.0 (Newtonsoft.Json v11.0.0.0)")]
    public class BradadexResult_getThreadMessagesResult 
    {
        [JsonProperty("data", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public GetThreadMessagesResult Data { get; set; }
    
        [JsonProperty("errors", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public System.Collections.Generic.ICollection<string> Errors { get; set; }
    
        [JsonProperty("isSuccessful", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public bool? IsSuccessful { get; set; }
    
        [JsonProperty("status", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        [JsonConverter(typeof(Newtonsoft.Json.Converters.StringEnumConverter))]
        public BradadexResult_GetThreadsResultStatus? Status { get; set; } = BradadexResult_GetThreadsResultStatus.Success;

    }
    
    [SuppressMessage("Microsoft.Naming", "CA1716:IdentifiersShouldNotMatchKeywords", MessageId = "System.String.System.ICloneable.Clone()")]    
    [GeneratedCode("NJsonSchema", "10.0.22.0 (Newtonsoft.Json v11.0.0.0)")]
    public class MessageThreadDto 
    {
        [JsonProperty("topic", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string Topic { get; set; }
    
        [JsonProperty("inquireForName", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string InquireForName { get; set; }
    
        [JsonProperty("regardingMpi", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string RegardingMpi { get; set; }
    
        [JsonProperty("isFavorite", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public bool IsFavorite { get; set; }
    
        [JsonProperty("isArchived", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public bool IsArchived { get; set; }
    
        [JsonProperty("validAttachments", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public List<AttachmentsDto> Attachments { get; set; }
    
        [JsonProperty("messages", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public System.Collections.Generic.List<MessagesDto> Messages { get; set; }
        
        [JsonProperty("hasMalware", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public bool HasMalware { get; set; }
    
        [JsonProperty("hasNewMessage", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public bool HasNewMessage { get; set; }
    
        [JsonProperty("messageAlerts", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public System.Collections.Generic.List<string> MessageAlerts { get; set; }
    }
} 
