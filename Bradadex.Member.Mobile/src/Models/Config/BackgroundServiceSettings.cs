/*
 * Holds background-service timing values as whole minutes or seconds, and exposes each as a
 * TimeSpan that is recomputed from its number on every read, so the number and the span always
 * agree.
 */
namespace Bradadex.Member.Mobile.Models.Config;

public class BackgroundServiceSettings
{
    public long SessionActivityTimeoutMinutes { get; set; }
    public long SessionTimeoutMinutes { get; set; }
    public long TickIntervalSeconds { get; set; }
    public long TickGracePeriodSeconds { get; set; }
    public long LongPollThresholdSeconds { get; set; }
    public long HealthCheckHeartbeatSeconds { get; set; }

    // Helper properties for easy conversion to TimeSpan
    public TimeSpan SessionActivityTimeout => TimeSpan.FromMinutes(SessionActivityTimeoutMinutes);
    /// <summary>
    /// SessionTimeoutMinutes of 30 yields 00:30:00. A count beyond TimeSpan's range makes the
    /// getter throw OverflowException, and a negative count gives a negative span rather than an
    /// error.
    /// </summary>
    public TimeSpan SessionTimeout => TimeSpan.FromMinutes(SessionTimeoutMinutes);
    public TimeSpan TickInterval => TimeSpan.FromSeconds(TickIntervalSeconds);
    public TimeSpan TickGracePeriod => TimeSpan.FromSeconds(TickGracePeriodSeconds);
    public TimeSpan LongPollThreshold => TimeSpan.FromSeconds(LongPollThresholdSeconds);
    public TimeSpan HealthCheckHeartbeat => TimeSpan.FromSeconds(HealthCheckHeartbeatSeconds);
}
