/*
 * Payment string constants in three nested classes: payment history entry types, outlet types and
 * payment types.
 */
namespace Bradadex.Member.Mobile;

public static class PaymentConstants
{
    public static class PaymentHistoryTypes
    {
        public const string Payment = "Payment";
        public const string PaymentRefund = "Payment Refund";
        /// <summary>
        /// Differs from PaymentRefund only by the trailing (Reversal), so a prefix match on Payment
        /// Refund would catch both values.
        /// </summary>
        public const string RefundReversal = "Payment Refund (Reversal)";
        public const string TransferIn = "Transfer In";
        public const string TransferOut = "Transfer Out";
        public const string InsufficientFunds = "Insufficient Funds";
	}

    public static class PaymentOutletTypes
    {
        public const string Subscriber = "Subscriber";
        /// <summary>
        /// Outlet values run words together without spaces, unlike the history types.
        /// </summary>
        public const string SmallGroup = "SmallGroup";
        public const string LargeGroup = "LargeGroup";
    }

    public static class PaymentTypes
    {
		public const string Premium = "Premium";
		public const string Binder = "Binder";
	}
}
