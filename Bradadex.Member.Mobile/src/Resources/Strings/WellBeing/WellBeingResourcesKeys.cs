/*
 * Declares the lookup keys for the well-being strings as compile-time string constants, each set
 * through nameof so that its value is exactly its own identifier. Callers reference a constant
 * instead of typing a literal, so a misspelled reference fails to compile. Nothing here checks
 * that a resource entry with that name exists. The class has no state and no methods. Members are
 * listed alphabetically, with an underscore sorting ahead of letters and with numbers compared as
 * text.
 */
namespace Bradadex.Member.Mobile.Resources.Strings.WellBeing
{
    /// <summary>
    /// Being static, the class cannot be instantiated, so members are read as
    /// WellBeingResourcesKeys.Name. Each member is const, so its value is copied at compile time
    /// into every assembly that uses it. An assembly compiled against an older value keeps the old
    /// text until it is rebuilt.
    /// </summary>
    public static class WellBeingResourcesKeys
    {
        /// <summary>
        /// Inside this class, nameof(WellBeing) binds to this constant rather than to the enclosing
        /// WellBeing namespace. Both would give the same text, "WellBeing", which is also the start
        /// of every other key here, since each one begins with "WellBeing_".
        /// </summary>
        public const string WellBeing = nameof(WellBeing);
        /// <summary>
        /// nameof yields only the simple identifier, so this value is
        /// "WellBeing_Category_Error_Text", with no class or namespace prefix. Renaming the
        /// constant through a refactoring therefore changes the string itself, and the resource
        /// entry must be renamed to match.
        /// </summary>
        public const string WellBeing_Category_Error_Text = nameof(WellBeing_Category_Error_Text);
        /// <summary>
        /// Five category subtitle keys start here, for Financial, Mind, Physical, Social and
        /// Surroundings. They differ only in the middle segment of the name, and each is a separate
        /// constant with no shared base value.
        /// </summary>
        public const string WellBeing_Category_Financial_SubTitle = nameof(WellBeing_Category_Financial_SubTitle);
        public const string WellBeing_Category_Mind_SubTitle = nameof(WellBeing_Category_Mind_SubTitle);
        public const string WellBeing_Category_Physical_SubTitle = nameof(WellBeing_Category_Physical_SubTitle);
        public const string WellBeing_Category_Social_SubTitle = nameof(WellBeing_Category_Social_SubTitle);
        public const string WellBeing_Category_Surroundings_SubTitle = nameof(WellBeing_Category_Surroundings_SubTitle);
        public const string WellBeing_Category_View_Examples_Text = nameof(WellBeing_Category_View_Examples_Text);
        public const string WellBeing_ChooseHealthy_Discounts = nameof(WellBeing_ChooseHealthy_Discounts);
        public const string WellBeing_ChooseHealthy_Discounts_Description = nameof(WellBeing_ChooseHealthy_Discounts_Description);
        public const string WellBeing_Engage_And_Elevate_Description = nameof(WellBeing_Engage_And_Elevate_Description);
        public const string WellBeing_Engage_And_Elevate_Title = nameof(WellBeing_Engage_And_Elevate_Title);
        /// <summary>
        /// The _Description/_Text pairs use Mind_Spirit where the subtitle key above uses Mind
        /// alone. A key built from a single category word would therefore miss one of them, so each
        /// key must be used exactly as written. Because of the alphabetical order, the Social and
        /// Surroundings pairs appear far below.
        /// </summary>
        public const string WellBeing_Financial_Description = nameof(WellBeing_Financial_Description);
        public const string WellBeing_Financial_Text = nameof(WellBeing_Financial_Text);
        public const string WellBeing_Mind_Spirit_Description = nameof(WellBeing_Mind_Spirit_Description);
        public const string WellBeing_Mind_Spirit_Text = nameof(WellBeing_Mind_Spirit_Text);
        public const string WellBeing_Non_Qualifying_Purchases_Description = nameof(WellBeing_Non_Qualifying_Purchases_Description);
        public const string WellBeing_Non_Qualifying_Purchases_Text = nameof(WellBeing_Non_Qualifying_Purchases_Text);
        public const string WellBeing_Physical_Description = nameof(WellBeing_Physical_Description);
        public const string WellBeing_Physical_Text = nameof(WellBeing_Physical_Text);
        public const string WellBeing_Purchase_Example_Title = nameof(WellBeing_Purchase_Example_Title);
        /// <summary>
        /// The keys starting with WellBeing_Reimbursement_ run from here down to
        /// WellBeing_Reimbursement_Used. The plural WellBeing_Reimbursements keys come after them
        /// because, in this ordering, an underscore sorts before the letter s.
        /// </summary>
        public const string WellBeing_Reimbursement_Add_Purchase_Details_Item_Or_Service_Empty_Text = nameof(WellBeing_Reimbursement_Add_Purchase_Details_Item_Or_Service_Empty_Text);
        /// <summary>
        /// This key and the two around it share the long Item_Or_Service prefix and differ only by
        /// suffix (_Empty_Text, _Placeholder, _Text). A wrong suffix still compiles and resolves to
        /// a different entry, so the suffix alone tells them apart.
        /// </summary>
        public const string WellBeing_Reimbursement_Add_Purchase_Details_Item_Or_Service_Placeholder = nameof(WellBeing_Reimbursement_Add_Purchase_Details_Item_Or_Service_Placeholder);
        public const string WellBeing_Reimbursement_Add_Purchase_Details_Item_Or_Service_Text = nameof(WellBeing_Reimbursement_Add_Purchase_Details_Item_Or_Service_Text);
        public const string WellBeing_Reimbursement_Add_Purchase_Details_SubTitle = nameof(WellBeing_Reimbursement_Add_Purchase_Details_SubTitle);
        public const string WellBeing_Reimbursement_Alert_Credit_Text = nameof(WellBeing_Reimbursement_Alert_Credit_Text);
        public const string WellBeing_Reimbursement_Alert_Dismiss = nameof(WellBeing_Reimbursement_Alert_Dismiss);
        public const string WellBeing_Reimbursement_Alert_GoToClaims_Button = nameof(WellBeing_Reimbursement_Alert_GoToClaims_Button);
        public const string WellBeing_Reimbursement_ClaimError_Message = nameof(WellBeing_Reimbursement_ClaimError_Message);
        public const string WellBeing_Reimbursement_Confirm_My_Address_Button = nameof(WellBeing_Reimbursement_Confirm_My_Address_Button);
        public const string WellBeing_Reimbursement_Confirm_My_Address_Description = nameof(WellBeing_Reimbursement_Confirm_My_Address_Description);
        public const string WellBeing_Reimbursement_Confirm_My_Address_SubTitle = nameof(WellBeing_Reimbursement_Confirm_My_Address_SubTitle);
        public const string WellBeing_Reimbursement_Continue_Button = nameof(WellBeing_Reimbursement_Continue_Button);
        /// <summary>
        /// Only these three keys end in _Format. The suffix is just part of the string, and nothing
        /// in this class checks that a caller supplies format arguments when it uses them.
        /// </summary>
        public const string WellBeing_Reimbursement_Credit_Description_Format = nameof(WellBeing_Reimbursement_Credit_Description_Format);
        public const string WellBeing_Reimbursement_Credit_Header_Format = nameof(WellBeing_Reimbursement_Credit_Header_Format);
        public const string WellBeing_Reimbursement_Credit_Header_ToolTip_Format = nameof(WellBeing_Reimbursement_Credit_Header_ToolTip_Format);
        /// <summary>
        /// Fifteen keys share the DateCost_ prefix, from Cost_Note through SubTitle.
        /// PurchaseDate_Placeholder sorts ahead of PurchaseDateNote because the underscore orders
        /// before N.
        /// </summary>
        public const string WellBeing_Reimbursement_DateCost_Cost_Note = nameof(WellBeing_Reimbursement_DateCost_Cost_Note);
        public const string WellBeing_Reimbursement_DateCost_Description = nameof(WellBeing_Reimbursement_DateCost_Description);
        public const string WellBeing_Reimbursement_DateCost_ItemOrServiceCost = nameof(WellBeing_Reimbursement_DateCost_ItemOrServiceCost);
        public const string WellBeing_Reimbursement_DateCost_ItemOrServiceCost_Placeholder = nameof(WellBeing_Reimbursement_DateCost_ItemOrServiceCost_Placeholder);
        public const string WellBeing_Reimbursement_DateCost_PurchaseDate = nameof(WellBeing_Reimbursement_DateCost_PurchaseDate);
        public const string WellBeing_Reimbursement_DateCost_PurchaseDate_Future = nameof(WellBeing_Reimbursement_DateCost_PurchaseDate_Future);
        /// <summary>
        /// Both the _Future key and the _InvalidError key have a _Box twin. Each twin is its own
        /// key and resource entry, so editing one text leaves its twin unchanged.
        /// </summary>
        public const string WellBeing_Reimbursement_DateCost_PurchaseDate_Future_Box = nameof(WellBeing_Reimbursement_DateCost_PurchaseDate_Future_Box);
        public const string WellBeing_Reimbursement_DateCost_PurchaseDate_InvalidError = nameof(WellBeing_Reimbursement_DateCost_PurchaseDate_InvalidError);
        public const string WellBeing_Reimbursement_DateCost_PurchaseDate_InvalidError_Box = nameof(WellBeing_Reimbursement_DateCost_PurchaseDate_InvalidError_Box);
        public const string WellBeing_Reimbursement_DateCost_PurchaseDate_Placeholder = nameof(WellBeing_Reimbursement_DateCost_PurchaseDate_Placeholder);
        public const string WellBeing_Reimbursement_DateCost_PurchaseDateNote = nameof(WellBeing_Reimbursement_DateCost_PurchaseDateNote);
        public const string WellBeing_Reimbursement_DateCost_RequestExceed_Credit_Warning = nameof(WellBeing_Reimbursement_DateCost_RequestExceed_Credit_Warning);
        /// <summary>
        /// RequiredCostError and RequiredDateError differ in a single word. Swapping them still
        /// compiles and resolves the other entry.
        /// </summary>
        public const string WellBeing_Reimbursement_DateCost_RequiredCostError = nameof(WellBeing_Reimbursement_DateCost_RequiredCostError);
        public const string WellBeing_Reimbursement_DateCost_RequiredDateError = nameof(WellBeing_Reimbursement_DateCost_RequiredDateError);
        public const string WellBeing_Reimbursement_DateCost_SubTitle = nameof(WellBeing_Reimbursement_DateCost_SubTitle);
        public const string WellBeing_Reimbursement_Do_You_Want_To_Exit_Text = nameof(WellBeing_Reimbursement_Do_You_Want_To_Exit_Text);
        public const string WellBeing_Reimbursement_Error_ActionButton = nameof(WellBeing_Reimbursement_Error_ActionButton);
        /// <summary>
        /// The error description is split across two keys, Part1 and Part2. A caller that needs the
        /// whole text has to fetch both, because neither constant refers to the other.
        /// </summary>
        public const string WellBeing_Reimbursement_Error_Description_Part1 = nameof(WellBeing_Reimbursement_Error_Description_Part1);
        public const string WellBeing_Reimbursement_Error_Description_Part2 = nameof(WellBeing_Reimbursement_Error_Description_Part2);
        public const string WellBeing_Reimbursement_Error_Title = nameof(WellBeing_Reimbursement_Error_Title);
        /// <summary>
        /// The bare WellBeing_Reimbursement_FAQ key is distinct from the numbered FAQ keys that
        /// follow, and its value carries no number suffix.
        /// </summary>
        public const string WellBeing_Reimbursement_FAQ = nameof(WellBeing_Reimbursement_FAQ);
        /// <summary>
        /// Eight description keys, numbered 1 to 8, match the eight title keys below by number. The
        /// numbers are only text, so building a key by index means forming the exact string. For
        /// example, "WellBeing_Reimbursement_FAQ_Title" plus "3" equals the value of
        /// WellBeing_Reimbursement_FAQ_Title3.
        /// </summary>
        public const string WellBeing_Reimbursement_FAQ_Description1 = nameof(WellBeing_Reimbursement_FAQ_Description1);
        public const string WellBeing_Reimbursement_FAQ_Description2 = nameof(WellBeing_Reimbursement_FAQ_Description2);
        public const string WellBeing_Reimbursement_FAQ_Description3 = nameof(WellBeing_Reimbursement_FAQ_Description3);
        public const string WellBeing_Reimbursement_FAQ_Description4 = nameof(WellBeing_Reimbursement_FAQ_Description4);
        public const string WellBeing_Reimbursement_FAQ_Description5 = nameof(WellBeing_Reimbursement_FAQ_Description5);
        public const string WellBeing_Reimbursement_FAQ_Description6 = nameof(WellBeing_Reimbursement_FAQ_Description6);
        public const string WellBeing_Reimbursement_FAQ_Description7 = nameof(WellBeing_Reimbursement_FAQ_Description7);
        public const string WellBeing_Reimbursement_FAQ_Description8 = nameof(WellBeing_Reimbursement_FAQ_Description8);
        public const string WellBeing_Reimbursement_FAQ_Title1 = nameof(WellBeing_Reimbursement_FAQ_Title1);
        public const string WellBeing_Reimbursement_FAQ_Title2 = nameof(WellBeing_Reimbursement_FAQ_Title2);
        public const string WellBeing_Reimbursement_FAQ_Title3 = nameof(WellBeing_Reimbursement_FAQ_Title3);
        public const string WellBeing_Reimbursement_FAQ_Title4 = nameof(WellBeing_Reimbursement_FAQ_Title4);
        public const string WellBeing_Reimbursement_FAQ_Title5 = nameof(WellBeing_Reimbursement_FAQ_Title5);
        public const string WellBeing_Reimbursement_FAQ_Title6 = nameof(WellBeing_Reimbursement_FAQ_Title6);
        public const string WellBeing_Reimbursement_FAQ_Title7 = nameof(WellBeing_Reimbursement_FAQ_Title7);
        public const string WellBeing_Reimbursement_FAQ_Title8 = nameof(WellBeing_Reimbursement_FAQ_Title8);
        public const string WellBeing_Reimbursement_LearnMore_Button = nameof(WellBeing_Reimbursement_LearnMore_Button);
        public const string WellBeing_Reimbursement_LearnMore_Title = nameof(WellBeing_Reimbursement_LearnMore_Title);
        public const string WellBeing_Reimbursement_Medical_Plan_Description = nameof(WellBeing_Reimbursement_Medical_Plan_Description);
        public const string WellBeing_Reimbursement_OutOf = nameof(WellBeing_Reimbursement_OutOf);
        public const string WellBeing_Reimbursement_Progress_Exit_Text = nameof(WellBeing_Reimbursement_Progress_Exit_Text);
        public const string WellBeing_Reimbursement_Progress_Will_Not_Saved_Text = nameof(WellBeing_Reimbursement_Progress_Will_Not_Saved_Text);
        /// <summary>
        /// Like every key here, the value matches the name character for character, including the
        /// lowercase "and" in this one. A case-sensitive lookup of a differently cased spelling
        /// would not find it.
        /// </summary>
        public const string WellBeing_Reimbursement_Save_and_Continue_Button = nameof(WellBeing_Reimbursement_Save_and_Continue_Button);
        public const string WellBeing_Reimbursement_Select_Category_SubTitle = nameof(WellBeing_Reimbursement_Select_Category_SubTitle);
        public const string WellBeing_Reimbursement_Signature_Error = nameof(WellBeing_Reimbursement_Signature_Error);
        public const string WellBeing_Reimbursement_Signature_First_And_Last_Name = nameof(WellBeing_Reimbursement_Signature_First_And_Last_Name);
        public const string WellBeing_Reimbursement_Signature_SubTitle = nameof(WellBeing_Reimbursement_Signature_SubTitle);
        public const string WellBeing_Reimbursement_Signature_Terms_Line1 = nameof(WellBeing_Reimbursement_Signature_Terms_Line1);
        public const string WellBeing_Reimbursement_Signature_Terms_Line2 = nameof(WellBeing_Reimbursement_Signature_Terms_Line2);
        /// <summary>
        /// There are four step keys, Step1 to Step4. No key is derived from a count, so another
        /// step would need its own constant.
        /// </summary>
        public const string WellBeing_Reimbursement_Step1 = nameof(WellBeing_Reimbursement_Step1);
        public const string WellBeing_Reimbursement_Step2 = nameof(WellBeing_Reimbursement_Step2);
        public const string WellBeing_Reimbursement_Step3 = nameof(WellBeing_Reimbursement_Step3);
        public const string WellBeing_Reimbursement_Step4 = nameof(WellBeing_Reimbursement_Step4);
        public const string WellBeing_Reimbursement_Submit = nameof(WellBeing_Reimbursement_Submit);
        /// <summary>
        /// The bare Terms_And_Conditions key is followed by four Bullet keys and ten Line keys, all
        /// separate constants.
        /// </summary>
        public const string WellBeing_Reimbursement_Terms_And_Conditions = nameof(WellBeing_Reimbursement_Terms_And_Conditions);
        public const string WellBeing_Reimbursement_Terms_And_Conditions_Bullet1 = nameof(WellBeing_Reimbursement_Terms_And_Conditions_Bullet1);
        public const string WellBeing_Reimbursement_Terms_And_Conditions_Bullet2 = nameof(WellBeing_Reimbursement_Terms_And_Conditions_Bullet2);
        public const string WellBeing_Reimbursement_Terms_And_Conditions_Bullet3 = nameof(WellBeing_Reimbursement_Terms_And_Conditions_Bullet3);
        public const string WellBeing_Reimbursement_Terms_And_Conditions_Bullet4 = nameof(WellBeing_Reimbursement_Terms_And_Conditions_Bullet4);
        public const string WellBeing_Reimbursement_Terms_And_Conditions_Line1 = nameof(WellBeing_Reimbursement_Terms_And_Conditions_Line1);
        /// <summary>
        /// Line10 sits between Line1 and Line2 because the names are ordered as text. Values are
        /// still exactly their names, so the order of declarations has no effect on which string a
        /// constant holds.
        /// </summary>
        public const string WellBeing_Reimbursement_Terms_And_Conditions_Line10 = nameof(WellBeing_Reimbursement_Terms_And_Conditions_Line10);
        public const string WellBeing_Reimbursement_Terms_And_Conditions_Line2 = nameof(WellBeing_Reimbursement_Terms_And_Conditions_Line2);
        public const string WellBeing_Reimbursement_Terms_And_Conditions_Line3 = nameof(WellBeing_Reimbursement_Terms_And_Conditions_Line3);
        public const string WellBeing_Reimbursement_Terms_And_Conditions_Line4 = nameof(WellBeing_Reimbursement_Terms_And_Conditions_Line4);
        public const string WellBeing_Reimbursement_Terms_And_Conditions_Line5 = nameof(WellBeing_Reimbursement_Terms_And_Conditions_Line5);
        public const string WellBeing_Reimbursement_Terms_And_Conditions_Line6 = nameof(WellBeing_Reimbursement_Terms_And_Conditions_Line6);
        public const string WellBeing_Reimbursement_Terms_And_Conditions_Line7 = nameof(WellBeing_Reimbursement_Terms_And_Conditions_Line7);
        public const string WellBeing_Reimbursement_Terms_And_Conditions_Line8 = nameof(WellBeing_Reimbursement_Terms_And_Conditions_Line8);
        public const string WellBeing_Reimbursement_Terms_And_Conditions_Line9 = nameof(WellBeing_Reimbursement_Terms_And_Conditions_Line9);
        /// <summary>
        /// Eight keys share the Thank_You_ prefix. The Claims and What_Next groups each have their
        /// own Line1 and Line2, so WellBeing_Reimbursement_Thank_You_Claims_Line1 and
        /// WellBeing_Reimbursement_Thank_You_What_Next_Line1 are different keys.
        /// </summary>
        public const string WellBeing_Reimbursement_Thank_You_Claims_Line1 = nameof(WellBeing_Reimbursement_Thank_You_Claims_Line1);
        public const string WellBeing_Reimbursement_Thank_You_Claims_Line2 = nameof(WellBeing_Reimbursement_Thank_You_Claims_Line2);
        public const string WellBeing_Reimbursement_Thank_You_Message = nameof(WellBeing_Reimbursement_Thank_You_Message);
        public const string WellBeing_Reimbursement_Thank_You_Start_New_Reimbursement_Request = nameof(WellBeing_Reimbursement_Thank_You_Start_New_Reimbursement_Request);
        public const string WellBeing_Reimbursement_Thank_You_Title = nameof(WellBeing_Reimbursement_Thank_You_Title);
        public const string WellBeing_Reimbursement_Thank_You_What_Next_Line1 = nameof(WellBeing_Reimbursement_Thank_You_What_Next_Line1);
        public const string WellBeing_Reimbursement_Thank_You_What_Next_Line2 = nameof(WellBeing_Reimbursement_Thank_You_What_Next_Line2);
        public const string WellBeing_Reimbursement_Thank_You_What_Next_Title = nameof(WellBeing_Reimbursement_Thank_You_What_Next_Title);
        /// <summary>
        /// Upload_Attachment stands apart from the five Upload_Receipt_ keys that follow.
        /// Upload_Receipt_YourUploads is also a different key from Review_YourUploads further down,
        /// even though both end the same way.
        /// </summary>
        public const string WellBeing_Reimbursement_Upload_Attachment = nameof(WellBeing_Reimbursement_Upload_Attachment);
        public const string WellBeing_Reimbursement_Upload_Receipt_CancelUploadButton = nameof(WellBeing_Reimbursement_Upload_Receipt_CancelUploadButton);
        public const string WellBeing_Reimbursement_Upload_Receipt_Description = nameof(WellBeing_Reimbursement_Upload_Receipt_Description);
        public const string WellBeing_Reimbursement_Upload_Receipt_Error = nameof(WellBeing_Reimbursement_Upload_Receipt_Error);
        public const string WellBeing_Reimbursement_Upload_Receipt_SubTitle = nameof(WellBeing_Reimbursement_Upload_Receipt_SubTitle);
        public const string WellBeing_Reimbursement_Upload_Receipt_YourUploads = nameof(WellBeing_Reimbursement_Upload_Receipt_YourUploads);
        public const string WellBeing_Reimbursement_Used = nameof(WellBeing_Reimbursement_Used);
        /// <summary>
        /// The plural WellBeing_Reimbursements is a different key from anything under the
        /// WellBeing_Reimbursement_ prefix. It is also different from
        /// WellBeing_WellBeing_Reimbursements at the end of the list.
        /// </summary>
        public const string WellBeing_Reimbursements = nameof(WellBeing_Reimbursements);
        public const string WellBeing_Reimbursements_Claimed = nameof(WellBeing_Reimbursements_Claimed);
        public const string WellBeing_Reimbursements_No_Address_Update_Subtext = nameof(WellBeing_Reimbursements_No_Address_Update_Subtext);
        public const string WellBeing_RequestReimbursement_Button = nameof(WellBeing_RequestReimbursement_Button);
        public const string WellBeing_RequestReimbursement_Title = nameof(WellBeing_RequestReimbursement_Title);
        /// <summary>
        /// Nine keys share the Review_ prefix. TaxDescription1 and TaxDescription2 are separate
        /// keys, in the same way as the split error description above.
        /// </summary>
        public const string WellBeing_Review_Category = nameof(WellBeing_Review_Category);
        public const string WellBeing_Review_ItemOrServiceDescription = nameof(WellBeing_Review_ItemOrServiceDescription);
        public const string WellBeing_Review_MISCText = nameof(WellBeing_Review_MISCText);
        public const string WellBeing_Review_PaidOn = nameof(WellBeing_Review_PaidOn);
        public const string WellBeing_Review_PurchaseDateAndCost = nameof(WellBeing_Review_PurchaseDateAndCost);
        public const string WellBeing_Review_Request_SubTitle = nameof(WellBeing_Review_Request_SubTitle);
        public const string WellBeing_Review_TaxDescription1 = nameof(WellBeing_Review_TaxDescription1);
        public const string WellBeing_Review_TaxDescription2 = nameof(WellBeing_Review_TaxDescription2);
        public const string WellBeing_Review_YourUploads = nameof(WellBeing_Review_YourUploads);
        /// <summary>
        /// The rewards FAQ keys do not follow one pattern. There are plain Description1 and
        /// Description2 keys, four Description2_Line keys, three Description3_Line keys and no
        /// plain Description3. Code that builds names from a fixed pattern would miss some keys or
        /// ask for ones that do not exist.
        /// </summary>
        public const string WellBeing_Rewards_FAQ_Description1 = nameof(WellBeing_Rewards_FAQ_Description1);
        public const string WellBeing_Rewards_FAQ_Description2 = nameof(WellBeing_Rewards_FAQ_Description2);
        public const string WellBeing_Rewards_FAQ_Description2_Line1 = nameof(WellBeing_Rewards_FAQ_Description2_Line1);
        public const string WellBeing_Rewards_FAQ_Description2_Line2 = nameof(WellBeing_Rewards_FAQ_Description2_Line2);
        public const string WellBeing_Rewards_FAQ_Description2_Line3 = nameof(WellBeing_Rewards_FAQ_Description2_Line3);
        public const string WellBeing_Rewards_FAQ_Description2_Line4 = nameof(WellBeing_Rewards_FAQ_Description2_Line4);
        public const string WellBeing_Rewards_FAQ_Description3_Line1 = nameof(WellBeing_Rewards_FAQ_Description3_Line1);
        public const string WellBeing_Rewards_FAQ_Description3_Line2 = nameof(WellBeing_Rewards_FAQ_Description3_Line2);
        public const string WellBeing_Rewards_FAQ_Description3_Line3 = nameof(WellBeing_Rewards_FAQ_Description3_Line3);
        /// <summary>
        /// There are three title keys, which match the three numbered description groups above.
        /// </summary>
        public const string WellBeing_Rewards_FAQ_Title1 = nameof(WellBeing_Rewards_FAQ_Title1);
        public const string WellBeing_Rewards_FAQ_Title2 = nameof(WellBeing_Rewards_FAQ_Title2);
        public const string WellBeing_Rewards_FAQ_Title3 = nameof(WellBeing_Rewards_FAQ_Title3);
        /// <summary>
        /// Each of these three topics has a _Description key that sorts ahead of its _Title key, so
        /// each pair reads description first in this list.
        /// </summary>
        public const string WellBeing_Rewards_Get_Rewarded_Description = nameof(WellBeing_Rewards_Get_Rewarded_Description);
        public const string WellBeing_Rewards_Get_Rewarded_Title = nameof(WellBeing_Rewards_Get_Rewarded_Title);
        public const string WellBeing_Rewards_Goals_Description = nameof(WellBeing_Rewards_Goals_Description);
        public const string WellBeing_Rewards_Goals_Title = nameof(WellBeing_Rewards_Goals_Title);
        public const string WellBeing_Rewards_Health_Opportunities_Description = nameof(WellBeing_Rewards_Health_Opportunities_Description);
        public const string WellBeing_Rewards_Health_Opportunities_Title = nameof(WellBeing_Rewards_Health_Opportunities_Title);
        public const string WellBeing_Rewards_Start_Earning_Now = nameof(WellBeing_Rewards_Start_Earning_Now);
        public const string WellBeing_Rewards_with_Vitality = nameof(WellBeing_Rewards_with_Vitality);
        public const string WellBeing_Rewards_with_Vitality_Description = nameof(WellBeing_Rewards_with_Vitality_Description);
        /// <summary>
        /// The _Extra key repeats the whole preceding name plus a suffix. The two are unrelated
        /// constants, so removing one leaves the other valid.
        /// </summary>
        public const string WellBeing_Rewards_with_Vitality_FLMHT_CoR_Title = nameof(WellBeing_Rewards_with_Vitality_FLMHT_CoR_Title);
        public const string WellBeing_Rewards_with_Vitality_FLMHT_CoR_Title_Extra = nameof(WellBeing_Rewards_with_Vitality_FLMHT_CoR_Title_Extra);
        /// <summary>
        /// Six keys share this prefix. The bare key is a valid key in its own right, separate from
        /// its suffixed forms, including the two under _Rewards_.
        /// </summary>
        public const string WellBeing_Set_Yourself_Up_For_Success = nameof(WellBeing_Set_Yourself_Up_For_Success);
        public const string WellBeing_Set_Yourself_Up_For_Success_Button = nameof(WellBeing_Set_Yourself_Up_For_Success_Button);
        public const string WellBeing_Set_Yourself_Up_For_Success_Description = nameof(WellBeing_Set_Yourself_Up_For_Success_Description);
        public const string WellBeing_Set_Yourself_Up_For_Success_FAQ = nameof(WellBeing_Set_Yourself_Up_For_Success_FAQ);
        public const string WellBeing_Set_Yourself_Up_For_Success_Rewards_Description = nameof(WellBeing_Set_Yourself_Up_For_Success_Rewards_Description);
        public const string WellBeing_Set_Yourself_Up_For_Success_Rewards_Title = nameof(WellBeing_Set_Yourself_Up_For_Success_Rewards_Title);
        public const string WellBeing_SilverSneakers = nameof(WellBeing_SilverSneakers);
        public const string WellBeing_SilverSneakers_Description = nameof(WellBeing_SilverSneakers_Description);
        public const string WellBeing_Social_Description = nameof(WellBeing_Social_Description);
        public const string WellBeing_Social_Text = nameof(WellBeing_Social_Text);
        public const string WellBeing_Submitting_Your_Request = nameof(WellBeing_Submitting_Your_Request);
        public const string WellBeing_Surroundings_Description = nameof(WellBeing_Surroundings_Description);
        public const string WellBeing_Surroundings_Text = nameof(WellBeing_Surroundings_Text);
        /// <summary>
        /// Only SubText1 exists under this prefix; this class declares no SubText2 key.
        /// </summary>
        public const string WellBeing_Tab_Health_Discounts_Header = nameof(WellBeing_Tab_Health_Discounts_Header);
        public const string WellBeing_Tab_Health_Discounts_SubText1 = nameof(WellBeing_Tab_Health_Discounts_SubText1);
        public const string WellBeing_Vitality = nameof(WellBeing_Vitality);
        public const string WellBeing_Vitality_Description = nameof(WellBeing_Vitality_Description);
        public const string WellBeing_Vitality_Header = nameof(WellBeing_Vitality_Header);
        public const string WellBeing_Vitality_LetsGo = nameof(WellBeing_Vitality_LetsGo);
        public const string WellBeing_Vitality_SSO_Loading_Text = nameof(WellBeing_Vitality_SSO_Loading_Text);
        /// <summary>
        /// These keys spell Well_Being with an inner underscore, unlike the WellBeing_ prefix every
        /// key starts with. That underscore is part of the key text and must be kept.
        /// </summary>
        public const string WellBeing_Well_Being_Discounts = nameof(WellBeing_Well_Being_Discounts);
        public const string WellBeing_Well_Being_Perks_Description = nameof(WellBeing_Well_Being_Perks_Description);
        public const string WellBeing_Well_Being_Perks_Title = nameof(WellBeing_Well_Being_Perks_Title);
        /// <summary>
        /// The doubled WellBeing is part of the key text. Dropping it would give the separate key
        /// WellBeing_Reimbursements declared above, which maps to its own entry.
        /// </summary>
        public const string WellBeing_WellBeing_Reimbursements = nameof(WellBeing_WellBeing_Reimbursements);
    }
}
