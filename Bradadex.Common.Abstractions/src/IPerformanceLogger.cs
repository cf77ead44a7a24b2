/*
 * Timing contract where Start and Stop each take a message, the start and end dates are settable,
 * and elapsed milliseconds is read-only.
 */
using System;

namespace Bradadex.Common.Abstractions
{
    public interface IPerformanceLogger
    {
        DateTime StartDate { get; set; }
        DateTime EndDate { get; set; }
        long ElapsedMilliseconds { get; }
        void Start(string startMessage);
        void Stop(string endMessage);
    }
}
