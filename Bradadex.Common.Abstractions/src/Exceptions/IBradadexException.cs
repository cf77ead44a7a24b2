/*
 * Exceptions implementing this expose a settable error code and build an error response,
 * optionally given a request id.
 */
namespace Bradadex.Common.Abstractions.Exceptions
{
    public interface IBradadexException
    {
        IErrorCode ErrorCode { get; set; }
        IErrorResponse GetErrorResponse(string? requestId = null);
    }
}
