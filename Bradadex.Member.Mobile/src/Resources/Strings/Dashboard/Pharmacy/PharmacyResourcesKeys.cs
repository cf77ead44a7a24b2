/*
 * Holds the fixed text keys for the pharmacy dashboard and its medication history screens as
 * public string constants on a static class, so nothing here is created or changed at run time.
 * Each value spells its own identifier exactly, in the same case and with the same underscores, so
 * Pharmacy_Claims_Title holds the string "Pharmacy_Claims_Title". Because the fields are const,
 * the compiler copies each value into every place that uses it, so a changed value reaches another
 * assembly only once that assembly is rebuilt.
 */
namespace Bradadex.Member.Mobile.Resources.Strings.Dashboard.Pharmacy
{
    /// <summary>
    /// Being static, the class can't be instantiated or inherited. Because the members are const,
    /// each key can also serve as a switch case label or an attribute argument, where ordinary
    /// static fields are not allowed.
    /// </summary>
    public static class PharmacyResourcesKeys
    {
        /// <summary>
        /// Keys for the medication history list begin with Medication_History_ rather than
        /// Pharmacy_, so a text search on the Pharmacy_ prefix doesn't find this group.
        /// </summary>
        public const string Medication_History_Empty_Text = "Medication_History_Empty_Text";
        public const string Medication_History_Filter_By = "Medication_History_Filter_By";
        public const string Medication_History_Member_Info_Dialog_Description = "Medication_History_Member_Info_Dialog_Description";
        public const string Medication_History_Sort_Apply = "Medication_History_Sort_Apply";
        public const string Medication_History_Sort_By = "Medication_History_Sort_By";
        /// <summary>
        /// Several values share long prefixes, such as Medication_History_Sort_By_Year_ for both
        /// the Current_Year and Title keys, and differ only in their last segment.
        /// </summary>
        public const string Medication_History_Sort_By_AlphaDate_Title = "Medication_History_Sort_By_AlphaDate_Title";
        public const string Medication_History_Sort_By_Member_Title = "Medication_History_Sort_By_Member_Title";
        public const string Medication_History_Sort_By_Prescriber_All = "Medication_History_Sort_By_Prescriber_All";
        public const string Medication_History_Sort_By_Prescriber_Title = "Medication_History_Sort_By_Prescriber_Title";
        public const string Medication_History_Sort_By_Year_Current_Year = "Medication_History_Sort_By_Year_Current_Year";
        public const string Medication_History_Sort_By_Year_Title = "Medication_History_Sort_By_Year_Title";
        public const string Medication_History_Sort_ClearAll = "Medication_History_Sort_ClearAll";
        /// <summary>
        /// The four SortAndFilter_By_ keys cover A_Z, Z_A, NewestToOldest and OldestToNewest. As
        /// distinct constants they can be case labels in one switch, since the compiler rejects two
        /// labels with the same value.
        /// </summary>
        public const string Medication_History_SortAndFilter_By_A_Z = "Medication_History_SortAndFilter_By_A_Z";
        public const string Medication_History_SortAndFilter_By_NewestToOldest = "Medication_History_SortAndFilter_By_NewestToOldest";
        public const string Medication_History_SortAndFilter_By_OldestToNewest = "Medication_History_SortAndFilter_By_OldestToNewest";
        public const string Medication_History_SortAndFilter_By_Z_A = "Medication_History_SortAndFilter_By_Z_A";
        public const string Pharmacy_BenefitsAndCoverage_Title = "Pharmacy_BenefitsAndCoverage_Title";
        public const string Pharmacy_CheckOrderStatus = "Pharmacy_CheckOrderStatus";
        public const string Pharmacy_Claims_Title = "Pharmacy_Claims_Title";
        public const string Pharmacy_DrugCostAndPharmacySearch = "Pharmacy_DrugCostAndPharmacySearch";
        public const string Pharmacy_DrugCostAndPharmacySearch_Title = "Pharmacy_DrugCostAndPharmacySearch_Title";
        /// <summary>
        /// Description1 is split into three keys, Part1 to Part3, while Description2 to
        /// Description4 each have a single key; each part is a separate value, and nothing in this
        /// class joins them.
        /// </summary>
        public const string Pharmacy_FAQPage_FAQ_Description1_Part1 = "Pharmacy_FAQPage_FAQ_Description1_Part1";
        public const string Pharmacy_FAQPage_FAQ_Description1_Part2 = "Pharmacy_FAQPage_FAQ_Description1_Part2";
        public const string Pharmacy_FAQPage_FAQ_Description1_Part3 = "Pharmacy_FAQPage_FAQ_Description1_Part3";
        public const string Pharmacy_FAQPage_FAQ_Description2 = "Pharmacy_FAQPage_FAQ_Description2";
        public const string Pharmacy_FAQPage_FAQ_Description3 = "Pharmacy_FAQPage_FAQ_Description3";
        public const string Pharmacy_FAQPage_FAQ_Description4 = "Pharmacy_FAQPage_FAQ_Description4";
        /// <summary>
        /// Title1 to Title4 pair with Description1 to Description4 only through the numbers in
        /// their names; no code here links a title to its description.
        /// </summary>
        public const string Pharmacy_FAQPage_FAQ_Title1 = "Pharmacy_FAQPage_FAQ_Title1";
        public const string Pharmacy_FAQPage_FAQ_Title2 = "Pharmacy_FAQPage_FAQ_Title2";
        public const string Pharmacy_FAQPage_FAQ_Title3 = "Pharmacy_FAQPage_FAQ_Title3";
        public const string Pharmacy_FAQPage_FAQ_Title4 = "Pharmacy_FAQPage_FAQ_Title4";
        public const string Pharmacy_FAQPage_PageTitle = "Pharmacy_FAQPage_PageTitle";
        public const string Pharmacy_GetHelpWithPrescriptions = "Pharmacy_GetHelpWithPrescriptions";
        public const string Pharmacy_GetHelpWithPrescriptionsSubtitleText = "Pharmacy_GetHelpWithPrescriptionsSubtitleText";
        /// <summary>
        /// The formulary description is likewise split into Part1, Part2 and Part3, each its own
        /// constant.
        /// </summary>
        public const string Pharmacy_MyFormulary_Description_Part1 = "Pharmacy_MyFormulary_Description_Part1";
        public const string Pharmacy_MyFormulary_Description_Part2 = "Pharmacy_MyFormulary_Description_Part2";
        public const string Pharmacy_MyFormulary_Description_Part3 = "Pharmacy_MyFormulary_Description_Part3";
        public const string Pharmacy_MyFormulary_Header = "Pharmacy_MyFormulary_Header";
        public const string Pharmacy_MyFormulary_PageTitle = "Pharmacy_MyFormulary_PageTitle";
        public const string Pharmacy_MyFormulary_Title = "Pharmacy_MyFormulary_Title";
        public const string Pharmacy_MyFormulary_ViewMyFormulary = "Pharmacy_MyFormulary_ViewMyFormulary";
        /// <summary>
        /// The prefixes Pharmacy_MyMedication_ and Pharmacy_MyMedicationHistory_ are separate;
        /// history keys continue with an H where these have an underscore, so no key of one group
        /// starts with the other group's full prefix.
        /// </summary>
        public const string Pharmacy_MyMedication_EmptyMessage = "Pharmacy_MyMedication_EmptyMessage";
        public const string Pharmacy_MyMedication_Title = "Pharmacy_MyMedication_Title";
        public const string Pharmacy_MyMedication_ViewMore = "Pharmacy_MyMedication_ViewMore";
        public const string Pharmacy_MyMedicationHistory_Brand = "Pharmacy_MyMedicationHistory_Brand";
        public const string Pharmacy_MyMedicationHistory_ClaimDetails = "Pharmacy_MyMedicationHistory_ClaimDetails";
        public const string Pharmacy_MyMedicationHistory_Generic = "Pharmacy_MyMedicationHistory_Generic";
        public const string Pharmacy_MyMedicationHistory_LastFilled = "Pharmacy_MyMedicationHistory_LastFilled";
        public const string Pharmacy_MyMedicationHistory_PageTitle = "Pharmacy_MyMedicationHistory_PageTitle";
        public const string Pharmacy_MyMedicationHistory_Pharmacy = "Pharmacy_MyMedicationHistory_Pharmacy";
        public const string Pharmacy_MyMedicationHistory_Prescriber = "Pharmacy_MyMedicationHistory_Prescriber";
        public const string Pharmacy_MyMedicationHistory_RefillsRemaining = "Pharmacy_MyMedicationHistory_RefillsRemaining";
        public const string Pharmacy_MyMedicationHistory_RefillViaCVS = "Pharmacy_MyMedicationHistory_RefillViaCVS";
        public const string Pharmacy_MyMedicationHistory_Tablets = "Pharmacy_MyMedicationHistory_Tablets";
        public const string Pharmacy_MyPharmacy_Empty = "Pharmacy_MyPharmacy_Empty";
        public const string Pharmacy_MyPharmacy_Title = "Pharmacy_MyPharmacy_Title";
        public const string Pharmacy_Other_FAQ_Title = "Pharmacy_Other_FAQ_Title";
        public const string Pharmacy_OtherHeader = "Pharmacy_OtherHeader";
        public const string Pharmacy_SSO_Loading_Text = "Pharmacy_SSO_Loading_Text";
        /// <summary>
        /// These three message keys end in a lower-case line1 to line3, and their values keep that
        /// casing letter for letter.
        /// </summary>
        public const string Pharmacy_ToolsAndServices_Message_line1 = "Pharmacy_ToolsAndServices_Message_line1";
        public const string Pharmacy_ToolsAndServices_Message_line2 = "Pharmacy_ToolsAndServices_Message_line2";
        public const string Pharmacy_ToolsAndServices_Message_line3 = "Pharmacy_ToolsAndServices_Message_line3";
        public const string Pharmacy_ToolsAndServices_Title = "Pharmacy_ToolsAndServices_Title";
    }
}
