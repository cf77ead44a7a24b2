/*
 * Times a span of work with a Stopwatch between Start and Stop. It records local wall-clock start
 * and end times and logs the supplied messages at debug level.
 */
using Microsoft.Extensions.Logging;
using Bradadex.Common.Abstractions;
using System.Diagnostics;

namespace Bradadex.Common
{
    public class PerformanceLogger : IPerformanceLogger
    {
        private readonly ILogger<IPerformanceLogger> performanceLogger;
        public DateTime StartDate { get; set; }
        public DateTime EndDate { get; set; }
        /// <summary>
        /// Can be read while the watch is still running, giving the time so far.
        /// </summary>
        public long ElapsedMilliseconds => watch.ElapsedMilliseconds;
        private readonly Stopwatch watch = new();

        public PerformanceLogger(ILogger<IPerformanceLogger> performanceLogger)
        {
            this.performanceLogger = performanceLogger;
        }


        public void Start(string startMessage)
        {
            StartDate = DateTime.Now;
            // Stopwatch.Start resumes without resetting, so a second Start/Stop pair adds to
            // ElapsedMilliseconds instead of replacing it.
            watch.Start();
            performanceLogger.LogDebug(startMessage);
        }

        public void Stop(string endMessage)
        {
            EndDate = DateTime.Now;
            watch.Stop();
            performanceLogger.LogDebug(endMessage);
        }
    }
}
