namespace Bradadex.Member.Mobile.Common.Abstractions.Models;

/// <summary>
/// Level and phase names written by <see cref="Shared.Models.Log"/>.
/// </summary>
public static class Common
{
    public const string debug = "DEBUG";
    public const string begin = "BEGIN";
    public const string end = "END";
}
