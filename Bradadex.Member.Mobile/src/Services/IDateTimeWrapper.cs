using System;

namespace Bradadex.Member.Mobile.Services;

/// <summary>
/// Service that provides a wrapper for the DateTime.Now and DateTime.UtcNow
/// </summary>
public interface IDateTimeWrapper
{
     /// <summary>
    /// Gets the Gets the date and time of the DateTimeWrapper
    /// </summary>
    DateTime Now { get; }

    /// <summary>
    /// Get the Utc date/time
    /// </summary>
    DateTime UtcNow { get; }
}
