using Bradadex.Member.Mobile.Models.MemberPortal;
using System.Threading.Tasks;

namespace Bradadex.Member.Mobile.Services;

/// <summary>
/// Documents are listed per MPI and then fetched by document ID.
/// </summary>
public interface IDocumentService
{
    /// <summary>
    /// Gets a list of documents for the current user.
    /// </summary>
    /// <param name="requestedMpi">The MPI for which the documents will be provided</param>
    /// <returns>DocumentsResult</returns>
    Task<DocumentsResult?> GetMemberDocuments(string requestedMpi);

    /// <summary>
    /// Downloads a document by ID and returns the content as a byte array.
    /// </summary>
    /// <param name="documentId"></param>
    /// <returns>byte[]</returns>
    Task<byte[]?> GetDocumentAsync(string documentId);
}
