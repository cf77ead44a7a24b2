/*
 * Exception base that carries an IErrorCode, falling back to ErrorCodes.UnknownError whenever none
 * is given. It can turn itself into an ErrorResponse holding the error code's string form, the
 * exception message and an optional request id.
 */
using Bradadex.Common.Abstractions.Exceptions;

namespace Bradadex.Common.Exceptions
{
    public class BradadexException : Exception, IBradadexException
    {
        public virtual IErrorCode ErrorCode { get; set; } = ErrorCodes.UnknownError;

        public BradadexException(IErrorCode errorCode = null)
        {
            this.ErrorCode = errorCode ?? ErrorCodes.UnknownError;
        }

        public BradadexException(string message, IErrorCode errorCode = null)
            : base(message)
        {
            this.ErrorCode = errorCode ?? ErrorCodes.UnknownError;
        }

        public BradadexException(string message, Exception ex, IErrorCode errorCode = null)
            : base(message, ex)
        {
            this.ErrorCode = errorCode ?? ErrorCodes.UnknownError;
        }

        /// <summary>
        /// requestId is copied as given, so passing nothing leaves RequestId null.
        /// </summary>
        public virtual IErrorResponse GetErrorResponse(string requestId = null)
        {
            return new ErrorResponse { ErrorCode = this.ErrorCode.ToString(), ErrorMessage = this.Message, RequestId = requestId };
        }
    }
}
