/*
 * Packs three unsigned numbers into an immutable error code value whose string form joins them
 * with dots. Being a struct, a default ErrorCode holds zeros and prints "0.0.000".
 */
using Bradadex.Common.Abstractions.Exceptions;

namespace Bradadex.Common.Models
{
    public struct ErrorCode : IErrorCode
    {
        public ErrorCode(uint application, uint severity, uint id)
        {
            this.Application = application;
            this.Severity = severity;
            this.Id = id;
        }

        public uint Application { get; }

        public uint Severity { get; }

        public uint Id { get; }

        public override string ToString()
        {
            // Id is padded to three digits. Example: (9,1,5) gives "9.1.005".
            return $"{this.Application}.{this.Severity}.{this.Id.ToString().PadLeft(3, '0')}";
        }
    }
}
