namespace Bradadex.Member.Mobile.Services
{
    /// <inheritdoc cref="IDateTimeWrapper" />
    public class DateTimeWrapper : IDateTimeWrapper
    {
        /// <inheritdoc />
        public DateTime Now => DateTime.Now;

        /// <inheritdoc />
        public DateTime UtcNow => DateTime.UtcNow;
    }
}
