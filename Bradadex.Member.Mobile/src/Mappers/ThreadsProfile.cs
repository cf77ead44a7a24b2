/*
 * Configures AutoMapper maps for message threads. They cover thread lists with their status and
 * pagination, the messages of one thread with their attachments, and the bodies for archiving,
 * replying, creating and updating threads. Most body maps use ReverseMap, so the same
 * configuration also converts app models back into portal types.
 */
using AutoMapper;
using Bradadex.Member.Mobile.Abstractions.MemberPortalModels;
using Bradadex.Member.Mobile.Models;

namespace Bradadex.Member.Mobile.Mappers;

public class ThreadsProfile : Profile
{
	public ThreadsProfile()
	{
		MapThreads();
	}

	private void MapThreads()
	{
		CreateMap<BradadexResult_getThreadsResult, ThreadResult>();
		CreateMap<GetThreadsResult, ThreadResultData>();
		CreateMap <BradadexResult_getThreadsResultStatus, ThreadResultStatus>();
		CreateMap<ThreadPaginationDto, ThreadPagination>();
		// IsBulkSelected is excluded from mapping, so a mapped thread keeps whatever value the
		// Threads type gives it itself.
		CreateMap<ThreadDto, Threads>().ForMember(d => d.IsBulkSelected, o => o.Ignore());

		CreateMap<BradadexResult_getThreadMessagesResult, ThreadMessagesResult>();
		CreateMap<GetThreadMessagesResult, ThreadMessagesById>();


		CreateMap<MessageThreadDto, MessageThread>();
		// The formatted body and the combined attachment list are not filled from the DTO, so
		// other code has to set them.
		CreateMap<MessagesDto, MessagesModel>()
			.ForMember(d => d.FormattedMessageBody, o => o.Ignore())
			.ForMember(d => d.AllAttachments, o => o.Ignore());
		CreateMap<Abstractions.MemberPortalModels.ArchiveThreadMessageBody, Models.ArchiveThreadMessageBody>().ReverseMap();
		// ReverseMap also lets attachment models become DTOs again. The three ignored members are
		// not filled when mapping from a DTO.
		CreateMap<AttachmentsDto, AttachmentModel>()
			.ForMember(d => d.IsInvalidType, o => o.Ignore())
			.ForMember(d => d.HasExceedLimit, o => o.Ignore())
			.ForMember(d => d.FileNameColor, o => o.Ignore())
			.ReverseMap();
		CreateMap<Abstractions.MemberPortalModels.ReplyMessageBody, Models.ReplyMessageBody>().ReverseMap();

		CreateMap<Abstractions.MemberPortalModels.CreateMessageThreadBody, Models.CreateMessageThreadBody>().ReverseMap();
		CreateMap<Abstractions.MemberPortalModels.CreateMessageThreadResult, Models.CreateMessageThreadResult>();


		CreateMap<Abstractions.MemberPortalModels.UpdateThreadsRequest, Models.UpdateThreadsRequest>().ReverseMap();
		// This enum map has no ReverseMap, so only the portal-to-app direction is configured for
		// UpdateTypeEnum.
		CreateMap<Abstractions.MemberPortalModels.UpdateTypeEnum, Models.UpdateTypeEnum>();
	}
}
