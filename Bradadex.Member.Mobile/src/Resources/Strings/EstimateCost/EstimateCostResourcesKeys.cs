/*
 * Holds the six estimate treatment cost keys as public string constants, and each value equals its
 * identifier. One key uses the EstimateTreatmentCosts_ prefix and the other five use
 * EstimateTreatmentCostsPage_, so the keys differ in their first segment.
 */
namespace Bradadex.Member.Mobile.Resources.Strings.EstimateCost
{
    public static class EstimateCostResourcesKeys
    {
        public const string EstimateTreatmentCosts_Loading_Text = "EstimateTreatmentCosts_Loading_Text";
        public const string EstimateTreatmentCostsPage_DescriptionText = "EstimateTreatmentCostsPage_DescriptionText";
        public const string EstimateTreatmentCostsPage_EstimateCostsButtonText = "EstimateTreatmentCostsPage_EstimateCostsButtonText";
        public const string EstimateTreatmentCostsPage_EstimateCostsHeaderText = "EstimateTreatmentCostsPage_EstimateCostsHeaderText";
        public const string EstimateTreatmentCostsPage_EstimateTreatmentCostsButtonText = "EstimateTreatmentCostsPage_EstimateTreatmentCostsButtonText";
        public const string EstimateTreatmentCostsPage_HeaderText = "EstimateTreatmentCostsPage_HeaderText";
    }
}
