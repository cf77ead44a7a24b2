/*
 * Describes one benefit category card. The abstract base holds status, effective date, content
 * rows and optional button state set by whoever builds it, while each subclass fixes only its
 * Title resource key and Icon. Status drives three derived flags by case-insensitive comparison,
 * so a view can pick badges without parsing text.
 */
using System.Collections.ObjectModel;
using System.Windows.Input;
using Bradadex.Member.Mobile.Models.Observables;

namespace Bradadex.Member.Mobile.Models;

/// <summary>
/// A benefit category shown by ServiceCategoryExpander: a title and icon from the subclass, the
/// plan's status and effective date, the content rows and an optional button.
/// </summary>
public abstract class ServiceCategory
{
    /// <summary>
    /// Base defaults are null. Subclasses override them, and one that does not override Icon keeps
    /// null.
    /// </summary>
    public virtual LocalizedString Title => null;

    public virtual string Icon => null;

    /// <summary>
    /// The plan's eligibility status text ("Active", "Inactive", "Pending Activation").
    /// </summary>
    public string Status { get; set; }

    public DateTimeOffset? EffectiveDate { get; set; }

    /// <summary>
    /// A null, empty or whitespace-only Status hides the status.
    /// </summary>
    public bool ShowStatus => !string.IsNullOrWhiteSpace(Status);

    /// <summary>
    /// The comparison ignores case, so "active" matches. A Status that is neither active nor
    /// inactive leaves both this flag and IsTermedStatus false.
    /// </summary>
    public bool IsActiveStatus => string.Equals(Status, EligibilityStatuses.Active, StringComparison.OrdinalIgnoreCase);

    public bool IsTermedStatus => string.Equals(Status, EligibilityStatuses.Inactive, StringComparison.OrdinalIgnoreCase);

    /// <summary>
    /// Each row is two localized texts and an optional font attribute. ContentItems is a separate
    /// list.
    /// </summary>
    public ObservableCollection<Tuple<LocalizedString, LocalizedString, FontAttributes?>> ContentList { get; set; }

    public ObservableCollection<ServiceCategoryContentItem> ContentItems { get; set; }

    /// <summary>
    /// Not derived from ButtonLabel or ButtonClickCommand; it has to be set on its own.
    /// </summary>
    public bool ShowButton { get; set; }

    public LocalizedString ButtonLabel { get; set; }

    public ICommand ButtonClickCommand { get; set; }

    public string ButtonAutomationId { get; set; }
}

public class MedicalServiceCategory : ServiceCategory
{
    /// <summary>
    /// A get-only auto-property initialized once per instance, so Title returns the same
    /// LocalizedString object on every read.
    /// </summary>
    public override LocalizedString Title { get; } = new("BenefitsAndCoverage_Medical");

    public override string Icon => ResourceImages.Medical;
}

public class PharmacyServiceCategory : ServiceCategory
{
    public override LocalizedString Title { get; } = new("BenefitsAndCoverage_Pharmacy");

    public override string Icon => ResourceImages.Pharmacy;
}

public class DentalServiceCategory : ServiceCategory
{
    public override LocalizedString Title { get; } = new("BenefitsAndCoverage_Dental");

    public override string Icon => ResourceImages.Dental;
}

public class VisionServiceCategory : ServiceCategory
{
    public override LocalizedString Title { get; } = new("BenefitsAndCoverage_Vision");

    public override string Icon => ResourceImages.Vision;
}

public class SpendingAccountsServiceCategory : ServiceCategory
{
    public override LocalizedString Title { get; } = new("BenefitsAndCoverage_SpendingAccounts");

    public override string Icon => ResourceImages.Wallet;
}

/// <summary>
/// No Icon override, so this category's Icon is null.
/// </summary>
public class OtherInsuranceServiceCategory : ServiceCategory
{
    public override LocalizedString Title { get; } = new("BenefitsAndCoverage_OtherInsurance");
}

public class NationsBenefitCardServiceCategory : ServiceCategory
{
    public override LocalizedString Title { get; } = new("BenefitsAndCoverage_NationsBenefitCard");

    public override string Icon => ResourceImages.CircleCreditCard;
}
