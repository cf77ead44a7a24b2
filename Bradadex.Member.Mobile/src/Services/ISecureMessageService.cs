/*
 * Secure messaging calls: inbox and archive threads for a Family, messages for each thread, and
 * thread creation. Viewing and favoriting take any number of thread IDs through params arrays, and
 * the other changes return booleans.
 */
using Bradadex.Member.Mobile.Models;

namespace Bradadex.Member.Mobile.Services;

public interface ISecureMessageService
{
    Task<ThreadResult> GetInboxThreads(Family family);
    Task<ThreadResult> GetArchiveThreads(Family family);
    Task<ThreadMessagesResult> GetMessagesByThreadId(string threadId);
    Task<bool> ViewMessageThreadAsync(params string[] threadIds);
    Task<bool> ReplyMessageAsync(ReplyMessageBody body);
    Task<bool> ArchiveMessageThreads(ArchiveThreadMessageBody body);
    Task<bool> FavoriteMessageThreadsAsync(bool favorite, params string[] threadIds);
    Task<CreateMessageThreadResult> CreateMessageThreadAsync(CreateMessageThreadBody body);
}
