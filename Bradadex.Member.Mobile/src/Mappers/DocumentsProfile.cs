using AutoMapper;
using Bradadex.Member.Mobile.Abstractions.MemberPortalModels;
using Bradadex.Member.Mobile.Models.MemberPortal;

namespace Bradadex.Member.Mobile.Mappers;

/// <summary>
/// Document center answers of the portal to the app's document models (DocumentService).
/// </summary>
public class DocumentsProfile : Profile
{
    public DocumentsProfile()
    {
        CreateMap<BradadexResult_getDocumentsResult, DocumentsResult>();
        CreateMap<BradadexResult_getDocumentsResultStatus, DocumentResultStatus>();
        CreateMap<GetDocumentsResult, DocumentResultData>();
        CreateMap<DocumentDto, Document>();
        CreateMap<LinksDto, Links>();
    }
}
