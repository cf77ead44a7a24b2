/*
 * Environment names whose values equal their identifiers: QA, Prod and Staging.
 */
namespace Bradadex.Member.Mobile;

public static class SYTANIXEnvironmentConstants
{
	public const string QA = nameof(QA);
	public const string Prod = nameof(Prod);
    public const string Staging = nameof(Staging);
}
