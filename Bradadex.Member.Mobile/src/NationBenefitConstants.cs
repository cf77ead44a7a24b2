/*
 * Groups transaction types, benefit types and wallet codes as nested classes; the using static
 * lets this file refer to them without the outer class name.
 */
using static Bradadex.Member.Mobile.NationBenefitConstants;

namespace Bradadex.Member.Mobile;

public static class NationBenefitConstants
{
    public static class TransactionType
    {
        public const string Reversal = "Reversal";
        public const string BenefitLoad = "Benefit Load";
    }

    public static class BenefitType
    {
        public const string Otc = "OTC";
        public const string GroceryFlex = "GROCERY FLEX";
        public const string Utilities = "UTILITIES";
        public const string Dental = "DENTAL";
    }

    /// <summary>
    /// Three-letter wallet codes; Otc matches BenefitType.Otc, but Den differs from
    /// BenefitType.Dental.
    /// </summary>
    public static class TransactionWalletName
    {
        public const string Den = "DEN";
        public const string Otc = "OTC";
        public const string Ugt = "UGT";
    }
}
