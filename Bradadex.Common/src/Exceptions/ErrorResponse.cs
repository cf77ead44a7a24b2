/*
 * Plain data holder that BradadexException.GetErrorResponse fills with a code string, message and
 * request id.
 */
using Bradadex.Common.Abstractions.Exceptions;

namespace Bradadex.Common.Exceptions
{
    public class ErrorResponse : IErrorResponse
    {
        public string ErrorCode { get; set; }
        public string ErrorMessage { get; set; }
        public string RequestId { get; set; }
    }
}
