/*
 * Holds one year's spent and allowed reimbursement amounts, deriving the remaining balance as
 * currency text with no decimals and the spent-to-allowed ratio.
 */
using Bradadex.Member.Mobile.Helpers;
using Bradadex.Member.Mobile.Models.Observables;
using System;

namespace Bradadex.Member.Mobile.Models.MemberPortal
{
    public class Reimbursement
    {
        public double SpentAmount { get; set; }
        public double OutOfAmount { get; set; }

        public string RemainingAmount => StringHelper.FormatAsCurrency(OutOfAmount - SpentAmount, "c0");
        public LocalizedString HeaderText { get; set; }
        public int Year { get; set; }
        /// <summary>
        /// E.g. 150 spent of 600 gives 0.25; spending beyond the allowance gives more than 1.
        /// </summary>
        public double Progress => SpentAmount / OutOfAmount;
    }
}
