/*
 * Nested onboarding task type strings; Pcp holds the uppercase value PCP.
 */
namespace Bradadex.Member.Mobile;

public static class OnboardingConstants
{
	public static class OnboardingTaskTypes
    {
        public const string Onboarding = "Onboarding";
        public const string Pcp = "PCP";
    }
}
