/*
 * Connects the app's secure-messaging calls to the member portal API. Most methods map the app
 * model to the portal model with AutoMapper, call the client and map the reply back. Thread reads,
 * message reads, archive and create run inside the base class CallAsync wrapper, which returns its
 * Value, and a null API reply becomes Result.Failed. Viewed, favorite and reply updates catch any
 * exception instead, log it and return false. Inbox and archive reads are limited to the member
 * IDs chosen by GetViewableMemberIds.
 */
using AutoMapper;
using Microsoft.Extensions.Logging;
using Bradadex.Member.Mobile.Abstractions.MemberPortalModels;
using Bradadex.Member.Mobile.Models;
using Bradadex.Member.Mobile.Services.Data.Abstractions;
using Bradadex.Services.MemberPortalApi;
using UpdateThreadsRequest = Bradadex.Member.Mobile.Models.UpdateThreadsRequest;
using ArchiveThreadMessageBody = Bradadex.Member.Mobile.Models.ArchiveThreadMessageBody;
using CreateMessageThreadBody = Bradadex.Member.Mobile.Models.CreateMessageThreadBody;
using ReplyMessageBody = Bradadex.Member.Mobile.Models.ReplyMessageBody;
using CreateMessageThreadResult = Bradadex.Member.Mobile.Models.CreateMessageThreadResult;

namespace Bradadex.Member.Mobile.Services;

public class SecureMessageService : BaseService, ISecureMessageService
{
    private readonly ILogger<SecureMessageService> _logger;
    private readonly IMemberPortalClient _memberPortalClient;
    private readonly IMapper _mapper;
    /// <summary>
    /// These update-type strings are passed to UpdateThreadsAsyncMobile, and each one selects which
    /// thread flag UpdateValue sets.
    /// </summary>
    private const string updateTypeViewed = "viewed";
    private const string updateTypeFavorite = "favorite";

    public SecureMessageService(IAnalyticsService analyticsService, ILogger<SecureMessageService> logger, IMemberPortalClient memberPortalClient, IMapper mapper) : base(analyticsService, logger)
    {
        _logger = logger;
        _memberPortalClient = memberPortalClient;
        _mapper = mapper;
    }

    /// <summary>
    /// Requests inbox threads only for the family members this user may see. The thread count is
    /// logged for debugging before the reply is mapped.
    /// </summary>
    public async Task<ThreadResult> GetInboxThreads(Family family)
    {
        var response = await CallAsync<ThreadResult>(async () =>
        {
            BradadexResult_getThreadsResult apiResponse = await _memberPortalClient.GetInboxThreadsAsync(new GetMessagesRequest
            {
                ViewableMemberIds = GetViewableMemberIds(family)
            });

            // A null reply becomes a Failed error result instead of being passed to the mapper.
            if (apiResponse == null)
            {
                return Response<ThreadResult>.Error(Result.Failed);
            }

            _logger.LogDebug($"{nameof(SecureMessageService)}.{nameof(GetInboxThreads)} responded with {apiResponse?.Data?.Threads?.Values?.Count} threads");

            return _mapper.Map<ThreadResult>(apiResponse);
        }, nameof(GetInboxThreads));

        return response.Value;
    }

    /// <summary>
    /// Follows the same flow as GetInboxThreads, but calls the archive endpoint.
    /// </summary>
    public async Task<ThreadResult> GetArchiveThreads(Family family)
    {
        var response = await CallAsync<ThreadResult>(async () =>
        {
            BradadexResult_getThreadsResult apiResponse = await _memberPortalClient.GetArchiveThreadsAsync(new GetMessagesRequest
            {
                ViewableMemberIds = GetViewableMemberIds(family)

            });

            if (apiResponse == null)
            {
                return Response<ThreadResult>.Error(Result.Failed);
            }

            _logger.LogDebug($"{nameof(SecureMessageService)}.{nameof(GetInboxThreads)} responded with {apiResponse?.Data?.Threads?.Values?.Count} threads");

            return _mapper.Map<ThreadResult>(apiResponse);
        }, nameof(GetArchiveThreads));

        return response.Value;
    }

    /// <summary>
    /// Fetches the messages of one thread by its ID. Unlike the thread lists, this call is not
    /// filtered by family members.
    /// </summary>
    public async Task<ThreadMessagesResult> GetMessagesByThreadId(string threadId)
    {
        var response = await CallAsync<ThreadMessagesResult>(async () =>
        {
            BradadexResult_getThreadMessagesResult apiResponse = await _memberPortalClient.GetMessagesByThread(threadId);

            if (apiResponse == null)
            {
                return Response<ThreadMessagesResult>.Error(Result.Failed);
            }

            _logger.LogDebug($"{nameof(SecureMessageService)}.{nameof(GetMessagesByThreadId)} responded with {apiResponse?.Data?.Threads?.Messages?.Count} threads");

            return _mapper.Map<ThreadMessagesResult>(apiResponse);
        }, nameof(GetMessagesByThreadId));

        return response.Value;
    }

    /// <summary>
    /// Marks the given threads as viewed. UpdateValue is always true here, so this path cannot
    /// unmark a thread.
    /// </summary>
    public Task<bool> ViewMessageThreadAsync(params string[] threadIds)
    {
        return UpdateThreadsAsync(updateTypeViewed, new UpdateThreadsRequest { ThreadIds = threadIds, UpdateValue = true });
    }

    /// <summary>
    /// Success is the portal's IsSuccessful flag mapped to bool. A null reply is reported as
    /// Failed.
    /// </summary>
    public async Task<bool> ArchiveMessageThreads(ArchiveThreadMessageBody body)
    {
        var response = await CallAsync<bool>(async () =>
        {
            BradadexResult_archiveThreadsResult apiResponse = await _memberPortalClient.ArchiveMessageThreadAsync(_mapper.Map<Bradadex.Member.Mobile.Abstractions.MemberPortalModels.ArchiveThreadMessageBody>(body));

            if(apiResponse == null)
            {
                return Response<bool>.Error(Result.Failed);
            }
            return _mapper.Map<bool>(apiResponse.IsSuccessful);
        }, nameof(ArchiveMessageThreads));

        return response.Value;
    }

    /// <summary>
    /// Sets or clears the favorite flag on every given thread in one request.
    /// </summary>
    public Task<bool> FavoriteMessageThreadsAsync(bool favorite, params string[] threadIds)
    {
        return UpdateThreadsAsync(updateTypeFavorite, new UpdateThreadsRequest { ThreadIds = threadIds, UpdateValue = favorite });
    }

    /// <summary>
    /// Returns true whenever the client call completes without throwing, because the portal
    /// response is not inspected. Any exception is logged and becomes false.
    /// </summary>
    private async Task<bool> UpdateThreadsAsync(string type, UpdateThreadsRequest body)
    {
        try
        {
            await _memberPortalClient.UpdateThreadsAsyncMobile(type, _mapper.Map<Bradadex.Member.Mobile.Abstractions.MemberPortalModels.UpdateThreadsRequest>(body));
            return true;
        }
        catch(Exception exception)
        {
            _logger.LogError(exception, "An error occurred while fetching inbox thread list");

            return false;
        }
    }

    /// <summary>
    /// Chooses the member IDs a request may cover. A null family, or one that yields no head of
    /// household, contributes no family members. Family members under 12 are always included, and
    /// those 12 or older only when IsSubscriber is true. The head of household is added last, and
    /// only if a subscriber. Example: a subscribing head with unsubscribed children aged 8 and 15
    /// gives the 8-year-old's ID, then the head's.
    /// </summary>
    private string[] GetViewableMemberIds(Family family)
    {
        Models.Member headOfHousehold = family?.ToMember();


        List<Models.Member> membersList = [];

        if (headOfHousehold != null)
        {
            if (family?.FilteredFamilyMembers != null)
            {
                foreach (Models.Member member in family.FilteredFamilyMembers)
                {
                    if (member.Age >= 12 && member.IsSubscriber != true)
                    {
                        continue;
                    }
                    membersList.Add(member);
                }
            }
        }

        if(headOfHousehold?.IsSubscriber == true)
        {
            membersList.Add(headOfHousehold);
        }

        return membersList?.Select(x => x.MemberId)?.ToArray() ?? [];
    }

    /// <summary>
    /// Sends the reply. True means only that no exception was thrown, and any failure is logged and
    /// returned as false.
    /// </summary>
    public async Task<bool> ReplyMessageAsync(ReplyMessageBody body)
    {
        try
        {
            await _memberPortalClient.SendMessageAsync(_mapper.Map<Bradadex.Member.Mobile.Abstractions.MemberPortalModels.ReplyMessageBody>(body));
            return true;
        }
        catch(Exception exception)
        {
            _logger.LogError(exception, "An error occurred while replying message");

            return false;
        }
    }

    public async Task<CreateMessageThreadResult> CreateMessageThreadAsync(CreateMessageThreadBody body)
    {
        var response = await CallAsync<CreateMessageThreadResult>(async () =>
        {
            BradadexResult_CreateThreadResult apiResponse = await _memberPortalClient.CreateThreadAsync(_mapper.Map<Bradadex.Member.Mobile.Abstractions.MemberPortalModels.CreateMessageThreadBody>(body));

            // A thread counts as created only when Data is present and Status equals Success.
            // Anything else, including a null reply, is reported as Failed.
            if (apiResponse?.Data != null && (BradadexResult_GetThreadsResultStatus?)apiResponse.Status == BradadexResult_GetThreadsResultStatus.Success)
            {
                // Only the new thread's ID is passed back to the caller.
                return new CreateMessageThreadResult
                {
                    CreatedThreadId = apiResponse.Data.CreatedThreadId,
                };
            }

            return Response<CreateMessageThreadResult>.Error(Result.Failed);

        }, nameof(CreateMessageThreadAsync));
        return response.Value;

    }
}
