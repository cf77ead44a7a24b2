/*
 * Groups the text keys for deductibles, out-of-pocket amounts and other plan limits as
 * compile-time string constants on a static class. Each value repeats its identifier letter for
 * letter, so DeductiblesAndLimits holds "DeductiblesAndLimits" and Deductibles_Limits_Vists_Unit
 * holds "Deductibles_Limits_Vists_Unit". The keys use several prefix styles:
 * DeductibleAndLimitsCard with no underscores, Deductibles_Limits_, and bare names such as
 * OtherLimits_Title_Text. No single prefix selects them all.
 */
namespace Bradadex.Member.Mobile.Resources.Strings.DeductiblesAndLimits
{
    public static class DeductiblesResourcesKeys
    {
        /// <summary>
        /// The five card null-state keys split into a Deductible half and an OOP half. The OOP half
        /// has a Title key as well as SubHeader and Text, while the Deductible half has only
        /// SubHeader and Text.
        /// </summary>
        public const string DeductibleAndLimitsCardNullStateDeductibleSubHeaderText = "DeductibleAndLimitsCardNullStateDeductibleSubHeaderText";
        public const string DeductibleAndLimitsCardNullStateDeductibleText = "DeductibleAndLimitsCardNullStateDeductibleText";
        public const string DeductibleAndLimitsCardNullStateOOPSubHeaderText = "DeductibleAndLimitsCardNullStateOOPSubHeaderText";
        public const string DeductibleAndLimitsCardNullStateOOPText = "DeductibleAndLimitsCardNullStateOOPText";
        public const string DeductibleAndLimitsCardNullStateOOPTitleText = "DeductibleAndLimitsCardNullStateOOPTitleText";
        public const string Deductibles_And_Limits_Title_Text = "Deductibles_And_Limits_Title_Text";
        public const string Deductibles_Limits_3rdPartyDental_DeltaDental = "Deductibles_Limits_3rdPartyDental_DeltaDental";
        public const string Deductibles_Limits_3rdPartyDental_LearnMoreText = "Deductibles_Limits_3rdPartyDental_LearnMoreText";
        public const string Deductibles_Limits_Aggregate_SpentText = "Deductibles_Limits_Aggregate_SpentText";
        public const string Deductibles_Limits_CarryOver = "Deductibles_Limits_CarryOver";
        public const string Deductibles_Limits_CarryOverTooltip = "Deductibles_Limits_CarryOverTooltip";
        /// <summary>
        /// CurrentYearDisplay and PastYearDisplay, further down, are two separate keys; nothing in
        /// this class picks between them by year.
        /// </summary>
        public const string Deductibles_Limits_CurrentYearDisplay = "Deductibles_Limits_CurrentYearDisplay";
        public const string Deductibles_Limits_Deductible = "Deductibles_Limits_Deductible";
        public const string Deductibles_Limits_DeductibleFlavor = "Deductibles_Limits_DeductibleFlavor";
        public const string Deductibles_Limits_DollarsRemaining = "Deductibles_Limits_DollarsRemaining";
        /// <summary>
        /// ExpanderHide and ExpanderShow are two separate keys, one for each state.
        /// </summary>
        public const string Deductibles_Limits_ExpanderHide = "Deductibles_Limits_ExpanderHide";
        public const string Deductibles_Limits_ExpanderShow = "Deductibles_Limits_ExpanderShow";
        public const string Deductibles_Limits_LimitReached = "Deductibles_Limits_LimitReached";
        public const string Deductibles_Limits_NoOutOfPocket = "Deductibles_Limits_NoOutOfPocket";
        public const string Deductibles_Limits_OtherLimits = "Deductibles_Limits_OtherLimits";
        /// <summary>
        /// The two footer keys are written differently, OtherLimits_FooterA with an underscore and
        /// OtherLimitsFooterB without one, and each value follows its own identifier.
        /// </summary>
        public const string Deductibles_Limits_OtherLimits_FooterA = "Deductibles_Limits_OtherLimits_FooterA";
        public const string Deductibles_Limits_OtherLimitsFooterB = "Deductibles_Limits_OtherLimitsFooterB";
        public const string Deductibles_Limits_OutOfPocketFlavor = "Deductibles_Limits_OutOfPocketFlavor";
        public const string Deductibles_Limits_OutOfText = "Deductibles_Limits_OutOfText";
        public const string Deductibles_Limits_PastYearDisplay = "Deductibles_Limits_PastYearDisplay";
        public const string Deductibles_Limits_PlanYearLabel = "Deductibles_Limits_PlanYearLabel";
        public const string Deductibles_Limits_SpentText = "Deductibles_Limits_SpentText";
        /// <summary>
        /// The subscriber-only keys use the spelling Subcriber in both the identifier and the
        /// value, here and in SubcriberOnly_Dental_Text at the end of the class.
        /// </summary>
        public const string Deductibles_Limits_SubcriberOnly_Dental_OutOfPocket_Text = "Deductibles_Limits_SubcriberOnly_Dental_OutOfPocket_Text";
        public const string Deductibles_Limits_SubcriberOnly_Medical_Text = "Deductibles_Limits_SubcriberOnly_Medical_Text";
        public const string Deductibles_Limits_Tooltip_DentalFlavor = "Deductibles_Limits_Tooltip_DentalFlavor";
        public const string Deductibles_Limits_Tooltip_DentalOOP = "Deductibles_Limits_Tooltip_DentalOOP";
        /// <summary>
        /// Tooltip_InNetwork and Tooltip_InNetwork_2 are two distinct values that differ only by
        /// the _2 suffix.
        /// </summary>
        public const string Deductibles_Limits_Tooltip_InNetwork = "Deductibles_Limits_Tooltip_InNetwork";
        public const string Deductibles_Limits_Tooltip_InNetwork_2 = "Deductibles_Limits_Tooltip_InNetwork_2";
        public const string Deductibles_Limits_Tooltip_MedicalFlavor = "Deductibles_Limits_Tooltip_MedicalFlavor";
        public const string Deductibles_Limits_Tooltip_MedicalOOP = "Deductibles_Limits_Tooltip_MedicalOOP";
        public const string Deductibles_Limits_Vists_Unit = "Deductibles_Limits_Vists_Unit";
        public const string Deductibles_Limits_YearlyInNetworkDeductible = "Deductibles_Limits_YearlyInNetworkDeductible";
        /// <summary>
        /// The yearly descriptions come as Prefix and Suffix pairs, one pair for the in-network
        /// deductible and one for out-of-pocket, and each half is its own constant.
        /// </summary>
        public const string Deductibles_Limits_YearlyInNetworkDeductibleDescriptionPrefix = "Deductibles_Limits_YearlyInNetworkDeductibleDescriptionPrefix";
        public const string Deductibles_Limits_YearlyInNetworkDeductibleDescriptionSuffix = "Deductibles_Limits_YearlyInNetworkDeductibleDescriptionSuffix";
        public const string Deductibles_Limits_YearlyInNetworkOutOfPocket = "Deductibles_Limits_YearlyInNetworkOutOfPocket";
        public const string Deductibles_Limits_YearlyOutOfPocketDescriptionPrefix = "Deductibles_Limits_YearlyOutOfPocketDescriptionPrefix";
        public const string Deductibles_Limits_YearlyOutOfPocketDescriptionSuffix = "Deductibles_Limits_YearlyOutOfPocketDescriptionSuffix";
        public const string DeductiblesAndLimits = "DeductiblesAndLimits";
        /// <summary>
        /// The keys from here to the end carry no Deductibles prefix, so their values stand apart
        /// from the Deductibles_Limits_ group.
        /// </summary>
        public const string NoDeductiblesOrLimitsFoundText = "NoDeductiblesOrLimitsFoundText";
        public const string NoOtherLimitsInfoAvailable = "NoOtherLimitsInfoAvailable";
        public const string NoOutOfPocketLimitsText = "NoOutOfPocketLimitsText";
        public const string OtherLimits_Empty_Text = "OtherLimits_Empty_Text";
        public const string OtherLimits_Title_Text = "OtherLimits_Title_Text";
        public const string SubcriberOnly_Dental_Text = "SubcriberOnly_Dental_Text";
    }
}
