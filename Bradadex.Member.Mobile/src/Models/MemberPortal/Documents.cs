/*
 * Shapes a document list response: DocumentsResult pairs the payload with a status, and
 * DocumentResultData holds the documents, a total count and Links with first, last, next and
 * previous values.
 */
namespace Bradadex.Member.Mobile.Models.MemberPortal;

public class DocumentsResult
{
    public DocumentResultData? Data { get; set; }

    public DocumentResultStatus? Status { get; set; }
}

public class DocumentResultData
{
    public ICollection<Document>? Documents { get; set; }

    public int? TotalCount { get; set; }

    public Links? Links { get; set; }
}

public class Document
{
    public string? Id { get; set; }

    public string? Name { get; set; }

    public string? DocumentCategory { get; set; }

    public string? DocumentType { get; set; }

    public bool? IsNew { get; set; }

    public DateTimeOffset? CreatedDate { get; set; }

    public DateTimeOffset? RevisionDate { get; set; }

    /// <summary>
    /// Maps only these exact, case-sensitive category strings to resource keys; null or any other
    /// value gives LocalizedString.Empty, and each read builds a new instance.
    /// </summary>
    public Models.Observables.LocalizedString LocalizeDocumentCategory => DocumentCategory switch
    {
        "Plan-Related" => new("Common_DocumentCategory_PlanRelated"),
        "Care-Related" => new("Common_DocumentCategory_CareRelated"),
        "Billing-Related" => new("Common_DocumentCategory_BillingRelated"),
        _ => Models.Observables.LocalizedString.Empty
    };
};

public class Links
{
    public string? First { get; set; }

    public string? Last { get; set; }

    public string? Next { get; set; }

    public string? Previous { get; set; }
}
