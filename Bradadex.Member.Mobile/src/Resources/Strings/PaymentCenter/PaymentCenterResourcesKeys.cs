/*
 * Collects the payment center's text keys as string constants whose values repeat their
 * identifiers. The first block uses a different prefix from the rest. The other blocks, separated
 * by blank lines, roughly follow alphabetical order rather than any grouping by feature. Long
 * texts are split into numbered keys (`Line1` to `Line3`, `Part1` to `Part3`, `_1` and `_2`) that
 * stay independent strings. The spelling `SnackBar` and the spelling `Snackbar` both occur, and
 * each value keeps the casing of its own field.
 */
namespace Bradadex.Member.Mobile.Resources.Strings.PaymentCenter;

public static class PaymentCenterResourcesKeys
{
    /// <summary>
    /// The payment status keys are named `Approved`, `Declined` and `Scheduled`. They line up only
    /// by name with `SnackBarMessage`, `SnackBarDeclinedMessage` and `SnackBarScheduledMessage`
    /// further down; nothing in this class links the two sets.
    /// </summary>
    public const string Instamed_PaymentStatus_Approved = "Instamed_PaymentStatus_Approved";
    public const string Instamed_PaymentStatus_Declined = "Instamed_PaymentStatus_Declined";
    public const string Instamed_PaymentStatus_Scheduled = "Instamed_PaymentStatus_Scheduled";

    public const string PaymentCenter_Auth = "PaymentCenter_Auth";
    public const string PaymentCenter_AutoPayDisabled = "PaymentCenter_AutoPayDisabled";
    public const string PaymentCenter_AutoPayEnabled = "PaymentCenter_AutoPayEnabled";
    public const string PaymentCenter_AutoPayManage = "PaymentCenter_AutoPayManage";
    /// <summary>
    /// The AutoPay popup text is split over two numbered keys, and this class does not join them.
    /// </summary>
    public const string PaymentCenter_AutoPayPopup_Line1 = "PaymentCenter_AutoPayPopup_Line1";
    public const string PaymentCenter_AutoPayPopup_Line2 = "PaymentCenter_AutoPayPopup_Line2";
    public const string PaymentCenter_AutoPaySetup = "PaymentCenter_AutoPaySetup";

    public const string PaymentCenter_Binder_PaymentTypeHeaderText = "PaymentCenter_Binder_PaymentTypeHeaderText";
    public const string PaymentCenter_Binder_Tooltip = "PaymentCenter_Binder_Tooltip";

    public const string PaymentCenter_Due = "PaymentCenter_Due";
    /// <summary>
    /// `DueDateFormat`, like `PaymentDateFormat` below, is a plain key like the rest of this class.
    /// Whatever text it stands for is not stored here.
    /// </summary>
    public const string PaymentCenter_DueDateFormat = "PaymentCenter_DueDateFormat";

    public const string PaymentCenter_EnterAmountPlaceHolder = "PaymentCenter_EnterAmountPlaceHolder";
    public const string PaymentCenter_EnterValidAmount = "PaymentCenter_EnterValidAmount";

    public const string PaymentCenter_FullBalanceDueWarning = "PaymentCenter_FullBalanceDueWarning";
    public const string PaymentCenter_FutureWithhold_Description_1 = "PaymentCenter_FutureWithhold_Description_1";

    /// <summary>
    /// This pairs with `PaymentCenter_FutureWithhold_Description_1` despite the blank line between
    /// them. Blank lines are layout only and carry no meaning to the compiler.
    /// </summary>
    public const string PaymentCenter_FutureWithhold_Description_2 = "PaymentCenter_FutureWithhold_Description_2";

    public const string PaymentCenter_Invoice = "PaymentCenter_Invoice";
    /// <summary>
    /// This key spells `Snackbar` with a lowercase b, unlike `PaymentCenter_SnackBarMessage` and
    /// its siblings. Since keys compare by exact text, the two spellings cannot be exchanged.
    /// </summary>
    public const string PaymentCenter_Invoice_Error_Snackbar_Message = "PaymentCenter_Invoice_Error_Snackbar_Message";
    public const string PaymentCenter_Invoice_Revised = "PaymentCenter_Invoice_Revised";
    public const string PaymentCenter_Invoice_Void = "PaymentCenter_Invoice_Void";
    public const string PaymentCenter_InvoiceUnavailable = "PaymentCenter_InvoiceUnavailable";

    public const string PaymentCenter_LoadingScreenText_Bottom = "PaymentCenter_LoadingScreenText_Bottom";
    public const string PaymentCenter_LoadingScreenText_Top = "PaymentCenter_LoadingScreenText_Top";

    public const string PaymentCenter_MakePayment = "PaymentCenter_MakePayment";
    public const string PaymentCenter_ManageWallet = "PaymentCenter_ManageWallet";

    public const string PaymentCenter_MedicareWithhold_Info = "PaymentCenter_MedicareWithhold_Info";
    /// <summary>
    /// The Medicare withhold tooltip is split into three numbered parts. Each is its own key, and
    /// the class keeps no link between them beyond the shared stem.
    /// </summary>
    public const string PaymentCenter_MedicareWithhold_ToolTipText_Part1 = "PaymentCenter_MedicareWithhold_ToolTipText_Part1";
    public const string PaymentCenter_MedicareWithhold_ToolTipText_Part2 = "PaymentCenter_MedicareWithhold_ToolTipText_Part2";
    public const string PaymentCenter_MedicareWithhold_ToolTipText_Part3 = "PaymentCenter_MedicareWithhold_ToolTipText_Part3";
    /// <summary>
    /// The `RB` suffix is shared by `MonthlyStatementBalRB`, `OtherAmountRB` and
    /// `OutstandingBalanceRB`. These fall into different blocks only because the blocks follow
    /// alphabetical order.
    /// </summary>
    public const string PaymentCenter_MonthlyStatementBalRB = "PaymentCenter_MonthlyStatementBalRB";

    public const string PaymentCenter_No_PaymentBillingHistory_Message = "PaymentCenter_No_PaymentBillingHistory_Message";
    public const string PaymentCenter_NoPaymentText = "PaymentCenter_NoPaymentText";

    public const string PaymentCenter_OtherAmountRB = "PaymentCenter_OtherAmountRB";
    public const string PaymentCenter_OutstandingBalanceRB = "PaymentCenter_OutstandingBalanceRB";
    /// <summary>
    /// The overdue banner uses seven keys: `Mail_Check`, three `Note` lines, two `SubTitle` lines
    /// and `Title`. Alphabetical order places `Title` last, so declaration order is not a reading
    /// order.
    /// </summary>
    public const string PaymentCenter_Overdue_Payment_Banner_Mail_Check = "PaymentCenter_Overdue_Payment_Banner_Mail_Check";
    public const string PaymentCenter_Overdue_Payment_Banner_Note_Line1 = "PaymentCenter_Overdue_Payment_Banner_Note_Line1";
    public const string PaymentCenter_Overdue_Payment_Banner_Note_Line2 = "PaymentCenter_Overdue_Payment_Banner_Note_Line2";
    public const string PaymentCenter_Overdue_Payment_Banner_Note_Line3 = "PaymentCenter_Overdue_Payment_Banner_Note_Line3";
    public const string PaymentCenter_Overdue_Payment_Banner_SubTitle_Line1 = "PaymentCenter_Overdue_Payment_Banner_SubTitle_Line1";
    public const string PaymentCenter_Overdue_Payment_Banner_SubTitle_Line2 = "PaymentCenter_Overdue_Payment_Banner_SubTitle_Line2";
    public const string PaymentCenter_Overdue_Payment_Banner_Title = "PaymentCenter_Overdue_Payment_Banner_Title";
    public const string PaymentCenter_Payment = "PaymentCenter_Payment";
    public const string PaymentCenter_PaymentBillingHistory_Amount = "PaymentCenter_PaymentBillingHistory_Amount";
    public const string PaymentCenter_PaymentBillingHistory_Balance = "PaymentCenter_PaymentBillingHistory_Balance";
    public const string PaymentCenter_PaymentBillingHistory_Description = "PaymentCenter_PaymentBillingHistory_Description";
    public const string PaymentCenter_PaymentBillingHistory_Header = "PaymentCenter_PaymentBillingHistory_Header";
    public const string PaymentCenter_PaymentDateFormat = "PaymentCenter_PaymentDateFormat";
    public const string PaymentCenter_PleaseSelectLabel = "PaymentCenter_PleaseSelectLabel";
    public const string PaymentCenter_Premium_Tooltip = "PaymentCenter_Premium_Tooltip";
    public const string PaymentCenter_PremiumToolTipHeader = "PaymentCenter_PremiumToolTipHeader";

    public const string PaymentCenter_RemainingBalanceDue = "PaymentCenter_RemainingBalanceDue";

    /// <summary>
    /// These three keys use the `SnackBar` spelling with a capital B. `Declined` and `Scheduled`
    /// variants sit on either side of the plain `SnackBarMessage`.
    /// </summary>
    public const string PaymentCenter_SnackBarDeclinedMessage = "PaymentCenter_SnackBarDeclinedMessage";
    public const string PaymentCenter_SnackBarMessage = "PaymentCenter_SnackBarMessage";
    public const string PaymentCenter_SnackBarScheduledMessage = "PaymentCenter_SnackBarScheduledMessage";
    public const string PaymentCenter_SubscriberID = "PaymentCenter_SubscriberID";
    public const string PaymentCenter_Title = "PaymentCenter_Title";
    /// <summary>
    /// Each tooltip key names a transaction kind after `ToolTipText_`. They are four unrelated
    /// strings as far as this class goes.
    /// </summary>
    public const string PaymentCenter_ToolTipText_InsufficientFunds = "PaymentCenter_ToolTipText_InsufficientFunds";
    public const string PaymentCenter_ToolTipText_PaymentRefund = "PaymentCenter_ToolTipText_PaymentRefund";
    public const string PaymentCenter_ToolTipText_TransferIn = "PaymentCenter_ToolTipText_TransferIn";
    public const string PaymentCenter_ToolTipText_TransferOut = "PaymentCenter_ToolTipText_TransferOut";
}
