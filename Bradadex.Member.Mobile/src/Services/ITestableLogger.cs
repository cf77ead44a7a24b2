/*
 * Gives a fixed set of logging calls by severity. Because T is covariant, a derived type's logger
 * can serve as its base type's logger.
 */
namespace Bradadex.Member.Mobile.Services;

public interface ITestableLogger<out T> where T : class
{
    void LogError(Exception ex, string message);
    void LogError(Exception ex, string message, params object[] args);
    void LogError(string message);
    void LogInformation(string message);
    void LogDebug(string message);
    void LogCritical(string message);
}
