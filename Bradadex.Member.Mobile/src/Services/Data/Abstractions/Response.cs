/*
 * Pairs a value with a result code and an optional exception, and converts implicitly to and from
 * the bare value.
 */
using Bradadex.Services.MemberPortalApi;

namespace Bradadex.Member.Mobile.Services.Data.Abstractions;

public record Response<V>(
    V? Value,
    Result Result = Result.Success,
    Exception? Exception = null)
{
    /// <summary>
    /// Value stays default, so converting an error back to V yields V's default.
    /// </summary>
    public static Response<V> Error(Result result, Exception? ex = null)
        => new(default, result, ex);

    public static implicit operator Response<V>(V v)
        => new(v);

    public static implicit operator V?(Response<V> response)
        => response.Value;

    // Helpers
    public ApiException? ApiException => Exception as ApiException;
}
