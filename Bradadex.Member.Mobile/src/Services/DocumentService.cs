/*
 * Fetches a member's document list and single document contents through the member portal client.
 * Each call runs inside the base class's CallAsync wrapper, which is given the method name, and
 * the wrapper's Value is returned to the caller. A document list response is mapped with
 * AutoMapper into a DocumentsResult, while a download yields the raw document bytes. A null or
 * unsuccessful client response becomes an error response marked Result.Failed.
 */
using AutoMapper;
using Microsoft.Extensions.Logging;
using Bradadex.Member.Mobile.Abstractions.MemberPortalModels;
using Bradadex.Member.Mobile.Helpers;
using Bradadex.Member.Mobile.Models.MemberPortal;
using Bradadex.Member.Mobile.Services.Data;
using Bradadex.Member.Mobile.Services.Data.Abstractions;
using Bradadex.Services.MemberPortalApi;

namespace Bradadex.Member.Mobile.Services
{
    /// <inheritdoc cref="IDocumentService"/>
    public class DocumentService: BaseService, IDocumentService
    {
        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="analyticsService"></param>
        /// <param name="logger"></param>
        /// <param name="memberPortalClient"></param>
        /// <param name="mapper"></param>
        public DocumentService(IAnalyticsService analyticsService, ILogger<DocumentService> logger, IMemberPortalClient memberPortalClient, IMapper mapper) 
            : base(analyticsService, logger)
        {
            _logger = logger;
            _memberPortalClient = memberPortalClient;
            _mapper = mapper;
        }

        private readonly ILogger<DocumentService> _logger;
        private readonly IMemberPortalClient _memberPortalClient;
        private readonly IMapper _mapper;

        /// <inheritdoc />
        public async Task<DocumentsResult> GetMemberDocuments(string requestedMpi)
        {
            _logger.LogDebug($"{nameof(DocumentService)}.{nameof(GetMemberDocuments)} started");

            // A null, empty or whitespace MPI returns null at once, before any client call or
            // CallAsync wrapping.
            if (string.IsNullOrWhiteSpace(requestedMpi)) return null;

            return (await CallAsync<DocumentsResult>(async () =>
            {
                var documents = await _memberPortalClient.GetDocumentsAsync(new GetDocumentsRequest { RegardingMpi = requestedMpi });

                // A null client response is turned into an error response rather than being passed
                // to the mapper.
                if(documents == null)
                {
                    return Response<DocumentsResult>.Error(Result.Failed);
                }
                else
                {
                    // The count uses null-conditional access, so missing Data or Documents logs an
                    // empty count instead of throwing.
                    _logger.LogDebug($"{nameof(DocumentService)}.{nameof(GetMemberDocuments)} responded with {documents.Data?.Documents?.Count} documents");
                    var results = _mapper.Map<DocumentsResult>(documents);
                    return results;
                }
                
            }, nameof(GetMemberDocuments))).Value;
        }

        /// <inheritdoc />
        public async Task<byte[]> GetDocumentAsync(string documentId)
        {
            _logger.LogDebug($"{nameof(DocumentService)}.{nameof(GetDocumentAsync)} started");
            return (await CallAsync<byte[]>(async () =>
            {
                var response = await _memberPortalClient.DownloadDocumentAsync(new DownloadDocumentRequest { DocumentId = documentId });

                // All four checks must pass: a response, its Data, its Document bytes and a
                // Success status; if any one fails the result is Result.Failed.
                if (response == null || response.Data == null || response.Data.Document == null || response.Status != BradadexResult_downloadDocumentResultStatus.Success)
                {
                    return Response<byte[]>.Error(Result.Failed);
                }

                return response.Data.Document;
            }, nameof(GetDocumentAsync))).Value;
        }
    }
}
