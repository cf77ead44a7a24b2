/*
 * An error response is three nullable, settable strings: code, message and request id.
 */
namespace Bradadex.Common.Abstractions.Exceptions
{
    public interface IErrorResponse
    {
        string? ErrorCode { get; set; }
        string? ErrorMessage { get; set; }
        string? RequestId { get; set; }
    }
}
