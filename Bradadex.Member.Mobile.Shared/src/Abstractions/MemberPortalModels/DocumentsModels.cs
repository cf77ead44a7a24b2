/*
 * Json.NET data shapes for member documents: a list request and its paged result, a
 * single-document download returning raw bytes, a tax documents result, and two generic envelopes
 * whose data is a bool or a string. All results share the same envelope of data, errors,
 * isSuccessful and status, with Status left at Success when the key is missing or null. Unset
 * request fields are omitted from the JSON, and every response value is kept exactly as received.
 */
using System.Collections.Generic;
using Newtonsoft.Json;

namespace Bradadex.Member.Mobile.Abstractions.MemberPortalModels
{
    /// <summary>
    /// With RegardingMpi null the body serializes as {}, because the null key is skipped.
    /// </summary>
    public class GetDocumentsRequest
    {
        [JsonProperty("regardingMpi", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string RegardingMpi { get; set; }
    }

    /// <summary>
    /// Status keeps the Success initializer unless an explicit string arrives, and an unknown
    /// string makes deserialization throw.
    /// </summary>
    public class BradadexResult_getDocumentsResult
    {
        [JsonProperty("data", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public GetDocumentsResult Data { get; set; }

        [JsonProperty("errors", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public ICollection<string> Errors { get; set; }

        [JsonProperty("isSuccessful", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public bool? IsSuccessful { get; set; }

        [JsonProperty("status", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        [JsonConverter(typeof(Newtonsoft.Json.Converters.StringEnumConverter))]
        public BradadexResult_getDocumentsResultStatus? Status { get; set; } = BradadexResult_getDocumentsResultStatus.Success;
    }

    /// <summary>
    /// TotalCount is read separately from Documents and is not derived from the list's length, so
    /// the two can differ.
    /// </summary>
    public class GetDocumentsResult
    {
        [JsonProperty("documents", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public ICollection<DocumentDto> Documents { get; set; }

        [JsonProperty("totalCount", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public int? TotalCount { get; set; }

        [JsonProperty("links", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public LinksDto Links { get; set; }
    }

    /// <summary>
    /// Unlike the string dates in the claims models, CreatedDate and RevisionDate are parsed into
    /// DateTimeOffset values that keep their offset.
    /// </summary>
    public class DocumentDto
    {
        [JsonProperty("id", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string Id { get; set; }

        [JsonProperty("name", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string Name { get; set; }

        [JsonProperty("documentCategory", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string DocumentCategory { get; set; }

        [JsonProperty("documentType", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string DocumentType { get; set; }

        /// <summary>
        /// A three-state flag: null when the key is absent, which differs from false.
        /// </summary>
        [JsonProperty("isNew", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public bool? IsNew { get; set; }

        [JsonProperty("createdDate", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public System.DateTimeOffset? CreatedDate { get; set; }

        [JsonProperty("revisionDate", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public System.DateTimeOffset? RevisionDate { get; set; }
    }

    /// <summary>
    /// Paging links as raw strings. Each one is null when its key is missing.
    /// </summary>
    public class LinksDto
    {
        [JsonProperty("first", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string First { get; set; }

        [JsonProperty("last", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string Last { get; set; }

        [JsonProperty("next", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string Next { get; set; }

        [JsonProperty("previous", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string Previous { get; set; }
    }

    /// <summary>
    /// Body naming the document to fetch. A null DocumentId is omitted rather than sent.
    /// </summary>
    public class DownloadDocumentRequest
    {
        [JsonProperty("documentId", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string DocumentId { get; set; }
    }

    public class BradadexResult_downloadDocumentResult
    {
        [JsonProperty("data", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public DownloadDocumentResult Data { get; set; }

        [JsonProperty("errors", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public ICollection<string> Errors { get; set; }

        [JsonProperty("isSuccessful", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public bool? IsSuccessful { get; set; }

        [JsonProperty("status", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        [JsonConverter(typeof(Newtonsoft.Json.Converters.StringEnumConverter))]
        public BradadexResult_downloadDocumentResultStatus? Status { get; set; } = BradadexResult_downloadDocumentResultStatus.Success;
    }

    /// <summary>
    /// Json.NET reads and writes a byte[] as a base64 string, so the file content arrives already
    /// decoded into bytes.
    /// </summary>
    public class DownloadDocumentResult
    {
        [JsonProperty("document", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public byte[] Document { get; set; }
    }

    public class BradadexResult_getTaxDocumentsResult
    {
        [JsonProperty("data", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public GetTaxDocumentsResult Data { get; set; }

        [JsonProperty("errors", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public ICollection<string> Errors { get; set; }

        [JsonProperty("isSuccessful", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public bool? IsSuccessful { get; set; }

        [JsonProperty("status", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        [JsonConverter(typeof(Newtonsoft.Json.Converters.StringEnumConverter))]
        public BradadexResult_getTaxDocumentsResultStatus? Status { get; set; } = BradadexResult_getTaxDocumentsResultStatus.Success;
    }

    public class GetTaxDocumentsResult
    {
    }

    /// <summary>
    /// Data is a bool? so a missing value reads as null, distinct from false, and is independent of
    /// IsSuccessful.
    /// </summary>
    public class BradadexResult_boolean
    {
        [JsonProperty("data", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public bool? Data { get; set; }

        [JsonProperty("errors", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public ICollection<string> Errors { get; set; }

        [JsonProperty("isSuccessful", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public bool? IsSuccessful { get; set; }

        [JsonProperty("status", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        [JsonConverter(typeof(Newtonsoft.Json.Converters.StringEnumConverter))]
        public BradadexResult_booleanStatus? Status { get; set; } = BradadexResult_booleanStatus.Success;
    }

    /// <summary>
    /// Same envelope with a string payload. Data is null when the key is missing or null.
    /// </summary>
    public class BradadexResult_string
    {
        [JsonProperty("data", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string Data { get; set; }

        [JsonProperty("errors", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public ICollection<string> Errors { get; set; }

        [JsonProperty("isSuccessful", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public bool? IsSuccessful { get; set; }

        [JsonProperty("status", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        [JsonConverter(typeof(Newtonsoft.Json.Converters.StringEnumConverter))]
        public BradadexResult_stringStatus? Status { get; set; } = BradadexResult_stringStatus.Success;
    }
}
