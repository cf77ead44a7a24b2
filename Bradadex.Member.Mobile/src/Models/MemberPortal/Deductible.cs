/*
 * Models one deductible or out-of-pocket limit as spent and limit amounts, derives met status,
 * remaining amount and progress from them, and builds localized status and tooltip text through
 * lambdas that read the current property values whenever they run. Per-person usage can nest as
 * further Deductible instances in IndividualUsageList. Equality and hashing cover most stored
 * fields plus the derived met flag and remaining amount, and recurse into the nested list.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using CommunityToolkit.Mvvm.ComponentModel;
using Bradadex.Member.Mobile.Helpers;
using Bradadex.Member.Mobile.Services;
using Bradadex.Member.Mobile.Models.Observables;

namespace Bradadex.Member.Mobile.Models.MemberPortal
{
    public partial class Deductible : ObservableObject, IEquatable<Deductible>
    {
        [ObservableProperty]
        public partial LocalizedString DeductibleMetUnmetText { get; set; }

        [ObservableProperty]
        public partial LocalizedString ToolTipText { get; set; }

        public double SpentAmount { get; set; }
        /// <summary>
        /// Met once spending reaches or passes the limit: OutOfAmount 1500 with SpentAmount 1500 or
        /// 1600 gives true, with 1499 gives false.
        /// </summary>
        public bool IsDeductibleMet { get { return (OutOfAmount - SpentAmount <= 0.0); } }
        public bool IsOutOfPocket { get; set; }
        /// <summary>
        /// Counts as a deductible only when it is neither an out-of-pocket limit nor some other
        /// limit.
        /// </summary>
        public bool IsDeductibleAccumulator { get { return !IsOutOfPocket && !IsOtherLimit; } }
        public bool HasCarryOver { get { return CarryOverAmount > 0.0; } }
        public double CarryOverAmount { get; set; }
        public string CarryOverYear { get; set; }
        public double OutOfAmount { get; set; }
        /// <summary>
        /// Formats the difference with the "c0" pattern; the value goes negative once spending
        /// exceeds the limit, e.g. a 1500 limit with 1600 spent passes -100.
        /// </summary>
        public string RemainingAmount { get { return StringHelper.FormatAsCurrency(OutOfAmount - SpentAmount, "c0"); } }
        public string HeaderText { get; set; }
        public string IndividualHeaderText { get; set; }
        public string PlanType { get; set; }
        public string NetworkStatus { get; set; }
        public bool IsEmbedded { get; set; }
        public bool IsCurrentPlanYear { get; set; }
        public bool IsOtherLimit { get; set; }
        public string PlanStartDate { get; set; }
        public bool? IsSubscriberOnly { get; set; }

        /// <summary>
        /// Fraction of the limit used: 400 spent of 1500 gives about 0.267. With OutOfAmount zero
        /// the double division yields infinity or NaN rather than throwing.
        /// </summary>
        public double Progress { get { return SpentAmount / OutOfAmount; } }
        public IEnumerable<Deductible> IndividualUsageList { get; set; }

        /// <summary>
        /// A case-insensitive match anywhere in HeaderText; a null HeaderText yields false.
        /// </summary>
        public bool IsDomestic { get { return (HeaderText?.Contains("domestic", StringComparison.OrdinalIgnoreCase)) ?? false; } }
        public bool? ShowFamilyAggregator { get; set; }

        public Deductible()
        {
            // Both lambdas read the properties at the moment they run, not at construction, so
            // values set after the constructor show up in the text.
            DeductibleMetUnmetText = new LocalizedString(() =>
            {
                if (IsDeductibleMet)
                {
                    // Met: the limit-reached template receives only the out-of-pocket or
                    // deductible flavor word; unmet: the remaining-dollars template receives
                    // RemainingAmount first and the flavor second.
                    return string.Format(LocalizationManager.Current.GetValue("Deductibles_Limits_LimitReached"), LocalizationManager.Current.GetValue(IsOutOfPocket ? "Deductibles_Limits_OutOfPocketFlavor" : "Deductibles_Limits_DeductibleFlavor"));
                }
                else
                {
                    return string.Format(LocalizationManager.Current.GetValue("Deductibles_Limits_DollarsRemaining"), RemainingAmount, LocalizationManager.Current.GetValue(IsOutOfPocket ? "Deductibles_Limits_OutOfPocketFlavor" : "Deductibles_Limits_DeductibleFlavor"));
                }
            }
            );

            ToolTipText = new LocalizedString(() =>
            {
                // Only the exact, case-sensitive string Medical selects medical wording; every
                // other plan type falls to the dental branches.
                var isMedical = (PlanType == "Medical");

                var typeFlavorText = isMedical
                    ? LocalizationManager.Current.GetValue("Deductibles_Limits_Tooltip_MedicalFlavor")
                    : LocalizationManager.Current.GetValue("Deductibles_Limits_Tooltip_DentalFlavor");

                // Out-of-pocket cases are settled first, so the subscriber-only and embedded
                // checks below apply only to deductibles.
                if (!isMedical && IsOutOfPocket)
                {
                    if (IsSubscriberOnly ?? false)
                    {
                        return LocalizationManager.Current.GetValue("Deductibles_Limits_SubcriberOnly_Dental_OutOfPocket_Text");
                    }

                    return LocalizationManager.Current.GetValue("Deductibles_Limits_Tooltip_DentalOOP");
                }

                if (isMedical && IsOutOfPocket)
                {
                    return LocalizationManager.Current.GetValue("Deductibles_Limits_Tooltip_MedicalOOP");
                }

                if (!IsOutOfPocket)
                {
                    if (IsSubscriberOnly ?? false)
                    {
                        return isMedical
                            ? LocalizationManager.Current.GetValue("Deductibles_Limits_SubcriberOnly_Medical_Text")
                            : LocalizationManager.Current.GetValue("SubcriberOnly_Dental_Text");
                    }

                    // Embedded deductibles use a template taking only the flavor text; others also
                    // get OutOfAmount formatted with two decimals.
                    if (IsEmbedded)
                    {
                        return string.Format(LocalizationManager.Current.GetValue("Deductibles_Limits_Tooltip_InNetwork_2"), typeFlavorText);
                    }

                    return string.Format(LocalizationManager.Current.GetValue("Deductibles_Limits_Tooltip_InNetwork"), typeFlavorText, StringHelper.FormatAsCurrency(OutOfAmount, "c2"));
                }

                return string.Empty;
            });
        }

        public override bool Equals(object obj) => Equals(obj as Deductible);

        public bool Equals(Deductible other)
        {
            if (other == null)
                return false;

            // Requires the exact same runtime type, so a derived class instance never equals a
            // plain Deductible.
            if (other.GetType() != GetType())
                return false;

            // IndividualHeaderText, IsOtherLimit, ShowFamilyAggregator and the two localized
            // strings are not compared.
            var isEqual
                = SpentAmount == other.SpentAmount
                && IsDeductibleMet == other.IsDeductibleMet
                && HasCarryOver == other.HasCarryOver
                && CarryOverAmount == other.CarryOverAmount
                && CarryOverYear == other.CarryOverYear
                && OutOfAmount == other.OutOfAmount
                && HeaderText == other.HeaderText
                && PlanType == other.PlanType
                && NetworkStatus == other.NetworkStatus
                && RemainingAmount == other.RemainingAmount
                && IsOutOfPocket == other.IsOutOfPocket
                && IsEmbedded == other.IsEmbedded
                && IsCurrentPlanYear == other.IsCurrentPlanYear
                && PlanStartDate == other.PlanStartDate
                && IsSubscriberOnly == other.IsSubscriberOnly;

            // When either side has a nested list, the result depends on comparing the lists in
            // order with SequenceEqual, which calls this Equals for each pair of entries.
            if (isEqual && (IndividualUsageList is not null || other.IndividualUsageList is not null))
            {
                return (IndividualUsageList?.SequenceEqual(other.IndividualUsageList ?? Array.Empty<Deductible>()) ?? false);
            }

            return isEqual;
        }

        public override int GetHashCode() => GetHashCode(this);

        /// <summary>
        /// Combines field hashes with XOR; string hashes ignore case, which stays consistent with
        /// Equals because ordinally equal strings also hash alike ignoring case. XOR is
        /// order-insensitive, so reordered nested entries hash the same.
        /// </summary>
        public int GetHashCode(Deductible obj)
        {
            int hash = 0;

            if (obj.CarryOverYear != null)
                hash ^= obj.CarryOverYear.GetHashCode(StringComparison.OrdinalIgnoreCase);

            if (obj.HeaderText != null)
                hash ^= obj.HeaderText.GetHashCode(StringComparison.OrdinalIgnoreCase);

            if (obj.PlanType != null)
                hash ^= obj.PlanType.GetHashCode(StringComparison.OrdinalIgnoreCase);

            if (obj.NetworkStatus != null)
                hash ^= obj.NetworkStatus.GetHashCode(StringComparison.OrdinalIgnoreCase);

            if (obj.PlanStartDate != null)
                hash ^= obj.PlanStartDate.GetHashCode(StringComparison.OrdinalIgnoreCase);

            if (obj.IsSubscriberOnly != null)
                hash ^= obj.IsSubscriberOnly.GetHashCode();

            // Each nested entry's hash is mixed in; a null or empty list contributes nothing.
            if (obj.IndividualUsageList?.Any() ?? false)
                foreach (var individualUsage in obj.IndividualUsageList)
                    hash ^= individualUsage.GetHashCode();

            hash ^= obj.SpentAmount.GetHashCode();
            hash ^= obj.IsDeductibleMet.GetHashCode();
            hash ^= obj.HasCarryOver.GetHashCode();
            hash ^= obj.CarryOverAmount.GetHashCode();
            hash ^= obj.OutOfAmount.GetHashCode();
            hash ^= obj.RemainingAmount.GetHashCode(StringComparison.OrdinalIgnoreCase);
            hash ^= obj.IsOutOfPocket.GetHashCode();
            hash ^= obj.IsCurrentPlanYear.GetHashCode();
            hash ^= obj.IsEmbedded.GetHashCode();

            return hash;
        }

        public static bool operator ==(Deductible left, Deductible right)
        {
            // EqualityComparer.Default returns true for two nulls and false when only one side is
            // null, and otherwise calls Equals.
            return EqualityComparer<Deductible>.Default.Equals(left, right);
        }

        public static bool operator !=(Deductible left, Deductible right)
        {
            return !(left == right);
        }
    }
}
