/*
 * Holds the three vision dashboard keys as public string constants, and each value spells out its
 * own identifier exactly.
 */
namespace Bradadex.Member.Mobile.Resources.Strings.Dashboard.Vision
{
    public static class VisionResourcesKeys
    {
        public const string Vision_LastRoutineEyeExamClaim = "Vision_LastRoutineEyeExamClaim";
        public const string Vision_LastRoutineEyeWearClaim = "Vision_LastRoutineEyeWearClaim";
        public const string Vision_SSO_Loading_Text = "Vision_SSO_Loading_Text";
    }
}
