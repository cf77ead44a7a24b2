namespace Bradadex.Common.Abstractions.Exceptions
{
    /// <summary>
    /// An error code read as application.severity.id.
    /// </summary>
    public interface IErrorCode
    {
        uint Application { get; }
        uint Severity { get; }
        uint Id { get; }
    }
}
