using System.Diagnostics;
using System.Runtime.CompilerServices;

namespace Shared.Models;

/// <summary>
/// The app's static logger: one trace line per call, with level, phase, calling member and message.
/// </summary>
public static class Log
{
    public static void D(string level, string phase, string? message = null, [CallerMemberName] string caller = "")
    {
        Trace.WriteLine($"[{level}] {phase} {caller}{(message is null ? string.Empty : ": " + message)}");
    }
}
