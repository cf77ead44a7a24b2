/*
 * Document category labels in a nested class; each value is hyphenated, unlike its member name.
 */
namespace Bradadex.Member.Mobile;

public static class DocumentConstants
{
    public static class DocumentCategoryTypes
    {
        public const string PlanRelated = "Plan-Related";
        public const string CareRelated = "Care-Related";
        public const string BillingRelated = "Billing-Related";
    }
}
