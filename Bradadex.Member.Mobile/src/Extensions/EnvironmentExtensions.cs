namespace Bradadex.Member.Mobile.Extensions;

public static class EnvironmentExtensions
{
    /// <summary>
    /// Throws in release builds; marks code (e.g. designer-only constructors) that must not run in the shipped app.
    /// </summary>
    public static void ThrowRelease()
    {
#if !DEBUG
        throw new InvalidOperationException("This code path is for debug builds only.");
#endif
    }
}
