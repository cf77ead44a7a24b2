using System.Collections.Generic;

namespace Bradadex.Member.Mobile.Models;

/// <summary>
/// The inbox or archive thread list (mapped from the portal's threads result).
/// </summary>
public class ThreadResult
{
    public ThreadResultData Data { get; set; }

    public ICollection<string> Errors { get; set; }

    public bool? IsSuccessful { get; set; }

    public ThreadResultStatus Status { get; set; }
}

public class ThreadResultData
{
    public ThreadPagination Threads { get; set; }
}

public class ThreadPagination
{
    public ICollection<Threads> Values { get; set; }
}
