using Microsoft.Extensions.Logging;

namespace Bradadex.Member.Mobile.Services
{
    /// <summary>
    /// Testable logger that wraps ILogger<T> for easier testing.
    /// Uses composition instead of inheritance since ILogger<T> cannot be inherited.
    /// </summary>
    public class TestableLogger<T> : ITestableLogger<T> where T : class
    {
        /// <summary>
        /// Nullable so that every log method silently does nothing when no logger was supplied.
        /// </summary>
        private readonly ILogger<T>? _logger;

        /// <summary>
        /// Constructor that accepts an ILogger instance.
        /// </summary>
        /// <param name="logger">The ILogger instance to wrap.</param>
        public TestableLogger(ILogger<T> logger)
        {
            _logger = logger;
        }

        /// <summary>
        /// Logs an error message with an exception.
        /// </summary>
        /// <param name="ex">The exception to log.</param>
        /// <param name="message">The message to log.</param>
        public void LogError(Exception ex, string message)
        {
            // Each method forwards only when a logger is present, so tests can pass null without
            // setting up a mock.
            _logger?.LogError(ex, message);
        }

        /// <summary>
        /// Logs an error with an exception and a message template filled from args.
        /// </summary>
        public void LogError(Exception ex, string message, params object[] args)
        {
            _logger?.LogError(ex, message, args);
        }

        /// <summary>
        /// Logs an error message.
        /// </summary>
        /// <param name="message">The message to log.</param>
        public void LogError(string message)
        {
            _logger?.LogError(message);
        }

        /// <summary>
        /// Logs an information message.
        /// </summary>
        /// <param name="message">The message to log.</param>
        public void LogInformation(string message)
        {
            _logger?.LogInformation(message);
        }

        /// <summary>
        /// Logs a debug message.
        /// </summary>
        /// <param name="message">The message to log.</param>
        public void LogDebug(string message)
        {
            _logger?.LogDebug(message);
        }

        /// <summary>
        /// Logs a critical message.
        /// </summary>
        /// <param name="message">The message to log.</param>
        public void LogCritical(string message)
        {
            _logger?.LogCritical(message);
        }
    }
}
