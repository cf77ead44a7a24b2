/*
 * Models one member's family record: the member's own identity, group and coverage fields, the
 * list of plans, and the other family members. Most computed properties read GroupNumber, Plans or
 * FamilyMembers. Several of them build on MedicalPlanStatus, so the precedence rules there shape
 * everything layered on top. LOB, IsLDSS and CoverageEndDate compute their value on the first read
 * and then keep it. DetermineUserGroup and DetermineLanguageUserGroup map a caller-supplied
 * access-code string to a group label.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Bradadex.Member.Mobile.Common;

namespace Bradadex.Member.Mobile.Models;

public class Family
{
    public string GroupNumber { get; set; }

    public string GroupName { get; set; }

    public bool? OptedOutCostShare { get; set; }

    public bool? IsCommercialEdiGroup { get; set; }

    public string CoverageType { get; set; }

    public ICollection<Member> FamilyMembers { get; set; }

    public string MemberId { get; set; }

    public int? MemberCk { get; set; }

    public string FirstName { get; set; }

    public string LastName { get; set; }

    public string FamilyRole { get; set; }

    public string BirthDate { get; set; }

    public int? Age { get; set; }

    public bool? IsSubscriber { get; set; }

    public bool? IsDependent { get; set; }

    public bool? IsPriviledged { get; set; }

    public bool? HasActiveMedicalPlan { get; set; }

    public ContactInformation ContactInformation { get; set; }

    public ICollection<MemberPlan> Plans { get; set; }

    public ICollection<CoordinationOfBenefits> CoordinationOfBenefits { get; set; }

    public string Mpi { get; set; }

    public bool? HasHealthPlexDentalPlan { get; set; }

    public bool? HasDeltaDentalPlan { get; set; }

    /// <summary>
    /// Looks only at the group number, matched exactly against _dentaQuestGroupIds; the plans are
    /// not consulted.
    /// </summary>
    public bool HasDentaQuestDentalPlan
    {
        get
        {
            if (GroupNumber == null || !_dentaQuestGroupIds.Contains(GroupNumber))
            {
                return false;
            }

            return true;
        }
    }

    /// <summary>
    /// True when the group is in the Nations dental list; otherwise it falls back to any plan
    /// flagged IsNationsDental, and is false when Plans is null.
    /// </summary>
    public bool HasNationsDentalPlan
    {
        get
        {
            if (GroupNumber == null || !GroupConstants.NationsDental.Contains(GroupNumber))
            {
                return Plans?.Any((MemberPlan plan) => plan.IsNationsDental) ?? false;
            }

            return true;
        }
    }

    /// <summary>
    /// True only when the group is in the Nations dental list and Plans is non-null with no plan
    /// flagged IsNationsDental. If Plans is null, the ?? true makes anyNationsPlan 1, so the result
    /// is false.
    /// </summary>
    public bool HasIntegratedNationsDentalPlan
    {
        get
        {
            if (GroupNumber != null && GroupConstants.NationsDental.Contains(GroupNumber))
            {
                int anyNationsPlan = ((Plans?.Any((MemberPlan plan) => plan.IsNationsDental)) ?? true) ? 1 : 0;
                if (anyNationsPlan == 0)
                {
                    return true;
                }
            }

            return false;
        }
    }

    public bool HasCommercialDentalPlan
    {
        get
        {
            return Plans?.Any((MemberPlan plan) => plan.IsCommercialDental) ?? false;
        }
    }

    /// <summary>
    /// Requires the computed medical status to be Active before any plan is checked, so an ASO plan
    /// on a termed member yields false.
    /// </summary>
    public bool HasActiveASOMemberPlan
    {
        get
        {
            if (MedicalPlanStatus == PlanStatus.Active)
            {
                return Plans?.Any((MemberPlan plan) => plan.IsASOMedicalPlan) ?? false;
            }

            return false;
        }
    }

    public bool HasMedicalMedicarePlan
    {
        get
        {
            return Plans?.Any((MemberPlan plan) => plan.IsMedicalMedicarePlan) ?? false;
        }
    }

    public string FamilyLinkId { get; set; }

    public bool? HasCostShare { get; set; }

    public bool CanManagePayments { get; set; }

    public bool IsCHPHOH { get; set; }

    /// <summary>
    /// Each of the three CHPHOH properties is false unless IsCHPHOH is set. Because LINQ All is
    /// true for an empty sequence, an empty FamilyMembers list makes the termed and
    /// future-effective variants both true, while the active variant is false.
    /// </summary>
    public bool IsTermedCHPHOH
    {
        get
        {
            if (IsCHPHOH)
            {
                return FamilyMembers?.All((Member x) => x.MedicalPlanStatus == PlanStatus.Termed) ?? false;
            }

            return false;
        }
    }

    public bool IsActiveCHPHOH
    {
        get
        {
            if (IsCHPHOH)
            {
                return FamilyMembers?.Any((Member x) => x.MedicalPlanStatus == PlanStatus.Active) ?? false;
            }

            return false;
        }
    }

    public bool IsFutureEffectiveCHPHOH
    {
        get
        {
            if (IsCHPHOH)
            {
                return FamilyMembers?.All((Member x) => x.MedicalPlanStatus == PlanStatus.FutureEffective) ?? false;
            }

            return false;
        }
    }

    public DateTimeOffset? HireDate { get; set; }

    public string Gender { get; set; }

    public bool CanSeePharmacyFeatures { get; set; }

    /// <summary>
    /// Non-subscribers always get an empty sequence. For a subscriber, FamilyMembers is returned as
    /// is, so the result can be null.
    /// </summary>
    public IEnumerable<Member> FilteredFamilyMembers
    {
        get
        {
            if (IsSubscriber == true)
            {
                return FamilyMembers;
            }

            return Enumerable.Empty<Member>();
        }
    }

    public Member PrimaryDependent => FilteredFamilyMembers?.FirstOrDefault();

    /// <summary>
    /// A subscriber whose filtered list is null or empty falls through to None rather than
    /// Dependent, because the dependent branch requires IsSubscriber to be false.
    /// </summary>
    public MemberType MemberType
    {
        get
        {
            if (IsSubscriber == true && FilteredFamilyMembers?.Any() == true)
            {
                return MemberType.SubscriberWithDependents;
            }

            if (IsSubscriber == false && IsDependent == true)
            {
                return MemberType.Dependent;
            }

            return MemberType.None;
        }
    }

    /// <summary>
    /// HasActiveMedicalPlan == true wins outright. Otherwise only the first plan whose
    /// ProductCatDesc is exactly "Medical" is read, with a case-insensitive status match. Example:
    /// no active flag and the first medical plan is "pending activation" gives FutureEffective; no
    /// medical plan at all gives Unknown.
    /// </summary>
    public PlanStatus MedicalPlanStatus
    {
        get
        {
            if (HasActiveMedicalPlan == true)
            {
                return PlanStatus.Active;
            }

            MemberPlan memberPlan = Plans?.FirstOrDefault((MemberPlan x) => x.ProductCatDesc == "Medical");
            if (string.Equals(memberPlan?.EligibilityStatus, "Inactive", StringComparison.OrdinalIgnoreCase))
            {
                return PlanStatus.Termed;
            }

            if (string.Equals(memberPlan?.EligibilityStatus, "Pending Activation", StringComparison.OrdinalIgnoreCase))
            {
                return PlanStatus.FutureEffective;
            }

            return PlanStatus.Unknown;
        }
    }

    /// <summary>
    /// Unlike the medical status, this checks every dental plan, with priority Active, then Pending
    /// Activation, then Inactive. Example: one Inactive and one Pending Activation dental plan
    /// gives FutureEffective.
    /// </summary>
    public PlanStatus DentalPlanStatus
    {
        get
        {
            var filteredPlans = Plans?.Where((MemberPlan x) => x.ProductCatDesc == "Dental") ?? Enumerable.Empty<MemberPlan>();
            if (filteredPlans.Any((MemberPlan dentalPlan) => string.Equals(dentalPlan.EligibilityStatus, "Active", StringComparison.OrdinalIgnoreCase)))
            {
                return PlanStatus.Active;
            }

            if (filteredPlans.Any((MemberPlan dentalPlan) => string.Equals(dentalPlan.EligibilityStatus, "Pending Activation", StringComparison.OrdinalIgnoreCase)))
            {
                return PlanStatus.FutureEffective;
            }

            if (filteredPlans.Any((MemberPlan dentalPlan) => string.Equals(dentalPlan.EligibilityStatus, "Inactive", StringComparison.OrdinalIgnoreCase)))
            {
                return PlanStatus.Termed;
            }

            return PlanStatus.Unknown;
        }
    }

    /// <summary>
    /// Short-circuits through the HARP, EP and DSNP group lists in that order; each list is queried
    /// with GroupNumber as given, including null.
    /// </summary>
    public bool IsMedicaidHARPOrEPOrDSNP
    {
        get
        {
            if (!GroupConstants.MedicaidHARP.Contains(GroupNumber) && !GroupConstants.EP.Contains(GroupNumber))
            {
                return GroupConstants.DSNP.Contains(GroupNumber);
            }

            return true;
        }
    }

    public bool IsMedicaidDsnpHarp
    {
        get
        {
            if (!GroupConstants.MedicaidHARP.Contains(GroupNumber))
            {
                return GroupConstants.DSNP.Contains(GroupNumber);
            }

            return true;
        }
    }

    public bool IsMedicaidHARPOrEP
    {
        get
        {
            if (!GroupConstants.MedicaidHARP.Contains(GroupNumber))
            {
                return GroupConstants.EP.Contains(GroupNumber);
            }

            return true;
        }
    }

    public bool IsMedicaidHARP => GroupConstants.MedicaidHARP.Contains(GroupNumber);

    public bool IsDSNPWithActiveOrFutureEffective
    {
        get
        {
            if (GroupConstants.DSNP.Contains(GroupNumber))
            {
                return IsActiveOrFutureEffective;
            }

            return false;
        }
    }

    /// <summary>
    /// Active and FutureEffective give true; Termed and Unknown give false.
    /// </summary>
    public bool IsActiveOrFutureEffective
    {
        get
        {
            PlanStatus medicalPlanStatus = MedicalPlanStatus;
            bool result;
            if (medicalPlanStatus != PlanStatus.Active && medicalPlanStatus != PlanStatus.FutureEffective)
            {
                result = false;
            }
            else
            {
                result = true;
            }

            return result;
        }
    }

    public bool IsTermed => MedicalPlanStatus == PlanStatus.Termed;

    /// <summary>
    /// Termed, Active and FutureEffective give true, so only Unknown medical status gives false.
    /// </summary>
    public bool IsTermedOrActiveOrFutureEffective
    {
        get
        {
            if (!IsTermed)
            {
                return IsActiveOrFutureEffective;
            }

            return true;
        }
    }

    public bool IsDSNPOrMedicare
    {
        get
        {
            if (!GroupConstants.DSNP.Contains(GroupNumber))
            {
                return HasMedicarePlan();
            }

            return true;
        }
    }

    /// <summary>
    /// Reads the flag from the first "Medical" plan only. No plans, or no medical plan, gives
    /// false.
    /// </summary>
    public bool IsPcpRequired
    {
        get
        {
            return (Plans?.FirstOrDefault((MemberPlan x) => x.ProductCatDesc == "Medical"))?.IsPcpRequired ?? false;
        }
    }

    /// <summary>
    /// Exact, case-insensitive match on two Bcat codes across all plans.
    /// IsEligibleForNationsBenefitCard negates this result.
    /// </summary>
    public bool HasExcludedNationsBcat
    {
        get
        {
            return Plans?.Any((MemberPlan plan) => string.Equals(plan.Bcat, "M001", StringComparison.OrdinalIgnoreCase) || string.Equals(plan.Bcat, "M010", StringComparison.OrdinalIgnoreCase)) ?? false;
        }
    }

    /// <summary>
    /// Compared with ordinary string equality, so leading zeros or surrounding spaces in
    /// GroupNumber prevent a match.
    /// </summary>
    private readonly string[] _dentaQuestGroupIds = new string[14]
    {
        "241160", "620000", "620001", "620002", "620003", "620004", "620005", "620006", "620007", "620008",
        "620009", "620010", "620011", "241162"
    };

    /// <summary>
    /// The three nullable fields cache the results of IsLDSS, LOB and CoverageEndDate. A null value
    /// means the property has not been computed yet.
    /// </summary>
    private bool? _isLDSS;

    private LineOfBusiness? _lob;

    private DateTimeOffset? _coverageEndDate;

    /// <summary>
    /// Computed once: FamilyLinkId must start with a letter and LOB must be known. Example:
    /// FamilyLinkId "A12" with GroupNumber "620003" gives EssentialPlan, so the result is true.
    /// Later changes to FamilyLinkId or GroupNumber are not reflected.
    /// </summary>
    public bool IsLDSS
    {
        get
        {
            bool value = _isLDSS ?? false;
            if (!_isLDSS.HasValue)
            {
                bool isLdss = char.IsLetter(FamilyLinkId?.FirstOrDefault() ?? '\0') && LOB != LineOfBusiness.Unknown;
                _isLDSS = isLdss;
                return isLdss;
            }

            return value;
        }
    }

    /// <summary>
    /// GroupNumber must parse as an int. Non-numeric or null values, and numbers outside the three
    /// cases, give Unknown. Example: "620011" is at the inclusive upper bound and maps to
    /// EssentialPlan. The result is cached on the first read.
    /// </summary>
    public LineOfBusiness LOB
    {
        get
        {
            if (_lob.HasValue)
            {
                return _lob.Value;
            }

            LineOfBusiness lineOfBusiness = LineOfBusiness.Unknown;
            if (int.TryParse(GroupNumber, out var result))
            {
                if (result == 241160)
                {
                    lineOfBusiness = LineOfBusiness.MedicaidHarp;
                }
                else if (result == 241162)
                {
                    lineOfBusiness = LineOfBusiness.ChildHealthPlus;
                }
                else if (result >= 620000 && result <= 620011)
                {
                    lineOfBusiness = LineOfBusiness.EssentialPlan;
                }
            }

            _lob = lineOfBusiness;
            return lineOfBusiness;
        }
    }

    /// <summary>
    /// Takes HireDate on the first read, or MinValue when it is null, and keeps that value even if
    /// HireDate is set later.
    /// </summary>
    public DateTimeOffset CoverageEndDate
    {
        get
        {
            DateTimeOffset coverageEndDate = _coverageEndDate ?? DateTimeOffset.MinValue;
            if (!_coverageEndDate.HasValue)
            {
                coverageEndDate = HireDate ?? DateTimeOffset.MinValue;
                _coverageEndDate = coverageEndDate;
                return coverageEndDate;
            }

            return coverageEndDate;
        }
    }

    /// <summary>
    /// Distinct uses PlanType's default equality, so duplicates are removed only if PlanType
    /// defines value equality. A null Plans yields an empty array.
    /// </summary>
    public IEnumerable<PlanType> PlanTypes
    {
        get
        {
            IEnumerable<PlanType> result = Plans?.Select((MemberPlan x) => new PlanType
            {
                Name = x.ProductCatDesc,
                Abbreviation = x.ProductCat
            }).Distinct();
            return result ?? Array.Empty<PlanType>();
        }
    }

    public bool HasActiveOrTermedMedicalPlan
    {
        get
        {
            if (MedicalPlanStatus != PlanStatus.Active)
            {
                return MedicalPlanStatus == PlanStatus.Termed;
            }

            return true;
        }
    }

    /// <summary>
    /// Requires an Active medical status, a group in the Nations benefits list, and no excluded
    /// Bcat on any plan.
    /// </summary>
    public bool IsEligibleForNationsBenefitCard
    {
        get
        {
            if (MedicalPlanStatus == PlanStatus.Active && GroupConstants.NationsBenefits.Contains(GroupNumber))
            {
                return !HasExcludedNationsBcat;
            }

            return false;
        }
    }

    /// <summary>
    /// Keeps only plans whose ProductCatDesc is one of the non-blank values returned for
    /// PlanTypeConstants. It then takes the first "Medical" plan among them and returns its
    /// IsMedicarePlan flag, or false if there is none.
    /// </summary>
    public bool HasMedicarePlan()
    {
        IEnumerable<string> planTypeNames = MobileUtilities.GetConstantList(typeof(PlanTypeConstants)).Where((string s) => !string.IsNullOrWhiteSpace(s));
        return Plans?.Where((MemberPlan p) => planTypeNames.Contains(p.ProductCatDesc)).FirstOrDefault((MemberPlan x) => x.ProductCatDesc == "Medical")?.IsMedicarePlan ?? false;
    }

    /// <summary>
    /// Copies only the member-level fields; group, family and CHPHOH data are not carried over.
    /// Plans, CoordinationOfBenefits and ContactInformation are assigned by reference, so the new
    /// Member shares those objects with this Family.
    /// </summary>
    public Member ToMember()
    {
        return new Member
        {
            MemberId = MemberId,
            FirstName = FirstName,
            LastName = LastName,
            Age = Age,
            IsSubscriber = IsSubscriber,
            IsDependent = IsDependent,
            IsPriviledged = IsPriviledged,
            BirthDate = BirthDate,
            HasActiveMedicalPlan = HasActiveMedicalPlan,
            HasCostShare = HasCostShare,
            ContactInformation = ContactInformation,
            Plans = Plans,
            CoordinationOfBenefits = CoordinationOfBenefits,
            Mpi = Mpi,
            Gender = Gender,
            FamilyRole = FamilyRole
        };
    }

    /// <summary>
    /// accessCodes must be non-null, because string.Contains is called on it directly. A null Plans
    /// returns an empty string before any access code is examined. The checks run in order and the
    /// first match wins. Example: a termed member with "MEDICAID" access and a numeric-leading
    /// FamilyLinkId, not CHPHOH, returns "BRADADEX" at the IsTermed check before the Medicaid
    /// branch is reached.
    /// </summary>
    public string DetermineUserGroup(string accessCodes)
    {
        if (Plans == null)
        {
            return string.Empty;
        }

        string groupNumber = GroupNumber ?? "";
        bool hasMedicaidAccess = accessCodes.Contains("MEDICAID", StringComparison.OrdinalIgnoreCase);
        bool hasHbenyAccess = accessCodes.Contains("HBENY", StringComparison.OrdinalIgnoreCase);
        // An empty or null FamilyLinkId yields '\0', which is not a letter, so it is treated like
        // a numeric link id.
        bool isLetter = char.IsLetter((FamilyLinkId ?? "").FirstOrDefault());
        // CHPHOH families are decided before the termed and Medicare checks. Among them, only
        // those whose members are all termed get "BRADADEX".
        if (((hasMedicaidAccess && !isLetter) || hasHbenyAccess) && IsCHPHOH)
        {
            if (IsTermedCHPHOH)
            {
                return "BRADADEX";
            }

            return "New York";
        }

        if (IsTermed)
        {
            return "BRADADEX";
        }

        // Any Medicare plan routes to "BRADADEX", except for group "700216", which continues to
        // the access-code checks.
        if (Plans?.Any((MemberPlan x) => x.IsMedicarePlan) == true && groupNumber != "700216")
        {
            return "BRADADEX";
        }

        if (hasMedicaidAccess)
        {
            if (!isLetter)
            {
                return "New York";
            }

            return "Social Services";
        }

        if (hasHbenyAccess)
        {
            return "New York";
        }

        if (groupNumber == "600000" || groupNumber == "600002" || groupNumber == "490016")
        {
            return "Vermont";
        }

        if (IsCommercialEdiGroup == true)
        {
            return "Employer";
        }

        if (IsDependent == true)
        {
            return "Dependent";
        }

        // The final fallback is a single space, not an empty string, so it differs from the
        // null-Plans result.
        return " ";
    }

    /// <summary>
    /// Repeats the CHPHOH and access-code steps of DetermineUserGroup. It skips the termed,
    /// Medicare, group-number, employer and dependent checks and returns an empty string when none
    /// match.
    /// </summary>
    public string DetermineLanguageUserGroup(string accessCodes)
    {
        if (Plans == null)
        {
            return string.Empty;
        }

        bool hasMedicaidAccess = accessCodes.Contains("MEDICAID", StringComparison.OrdinalIgnoreCase);
        bool hasHbenyAccess = accessCodes.Contains("HBENY", StringComparison.OrdinalIgnoreCase);
        bool isLetter = char.IsLetter((FamilyLinkId ?? "").FirstOrDefault());
        if (((hasMedicaidAccess && !isLetter) || hasHbenyAccess) && IsCHPHOH)
        {
            if (IsTermedCHPHOH)
            {
                return "BRADADEX";
            }

            return "New York";
        }

        if (hasMedicaidAccess)
        {
            if (!isLetter)
            {
                return "New York";
            }

            return "Social Services";
        }

        if (hasHbenyAccess)
        {
            return "New York";
        }

        return string.Empty;
    }

    public (string userGroup, bool isPrefered) CommunicationLanguageInfo(string accessCodes)
    {
        string languageUserGroup = DetermineLanguageUserGroup(accessCodes) ?? string.Empty;
        bool isPreferred;
        // The preferred-language flag is set only for Medicaid HARP, EP or DSNP groups, or when
        // the language group is New York or BRADADEX, and then only when medical status is termed,
        // active or future effective.
        if (!IsMedicaidHARPOrEPOrDSNP && !(languageUserGroup == "New York") && !(languageUserGroup == "BRADADEX"))
        {
            isPreferred = false;
        }
        else
        {
            isPreferred = IsTermedOrActiveOrFutureEffective;
        }

        return (userGroup: languageUserGroup, isPrefered: isPreferred);
    }

    /// <summary>
    /// Each plan's Bcat is tested as a case-insensitive prefix match against every argument, and
    /// only "Dental" plans count. Example: Bcat "D105" matches the argument "D1". Passing no
    /// arguments or having a null Plans gives false, and a plan with a null Bcat never matches.
    /// </summary>
    public bool HasDentalBcat(params string[] bcats)
    {
        var list = Plans?.Where((MemberPlan x) => x.ProductCatDesc == "Dental").ToList();
        if (list == null)
        {
            return false;
        }

        return list.Any((MemberPlan plan) => bcats.Any((string prefix) => plan.Bcat?.StartsWith(prefix, StringComparison.OrdinalIgnoreCase) == true));
    }
}
