/*
 * Defines shared ErrorCode values, each built from three integers. The generic codes share their
 * first two arguments and differ only in the third, and UnknownError is the fallback used by
 * BradadexException.
 */
using Bradadex.Common.Abstractions.Exceptions;
using Bradadex.Common.Models;


namespace Bradadex.Common.Exceptions
{
    [ErrorCodeContainer]
    public static class ErrorCodes
    {
        public static readonly ErrorCode UnknownError = new ErrorCode(9, 9, 999);
        public static readonly ErrorCode GenericValidationError = new ErrorCode(9, 1, 100);
        public static readonly ErrorCode GenericNotFoundError = new ErrorCode(9, 1, 400);
        public static readonly ErrorCode GenericUnprocessableError = new ErrorCode(9, 1, 700);
    }
}
