using Bradadex.Member.Mobile.Abstractions.MemberPortalModels;
using Bradadex.Member.Mobile.Models.Observables;

namespace Bradadex.Member.Mobile.Models;

/// <summary>
/// A Nations benefit purse balance, with the purse, title and help text the app shows for its
/// benefit type. Utilities are spent from the grocery purse.
/// </summary>
public class NationsBalance : NationsBenefitsDto
{
    public ExpenseType ExpenseTypeForBenefitType => BenefitType?.ToUpperInvariant() switch
    {
        NationBenefitConstants.BenefitType.GroceryFlex or NationBenefitConstants.BenefitType.Utilities => ExpenseType.Grocery,
        NationBenefitConstants.BenefitType.Dental => ExpenseType.Dental,
        _ => ExpenseType.OTC,
    };

    public LocalizedString TitleForBenefitType => new($"BenefitsAndCoverage_NationsPrepaidExpense_{ExpenseTypeForBenefitType}_Title");

    public LocalizedString QuestionForBenefitType => new($"BenefitsAndCoverage_NationsPrepaidExpense_{ExpenseTypeForBenefitType}_Question");

    /// <summary>
    /// The group number is the answer's format argument.
    /// </summary>
    public LocalizedString AnswerForBenefitType(string? groupNumber)
        => new($"BenefitsAndCoverage_NationsPrepaidExpense_{ExpenseTypeForBenefitType}_Answer", groupNumber ?? string.Empty);

    /// <summary>
    /// The note linking to Nations Benefits shows for the OTC and grocery purses, which are spent
    /// in stores.
    /// </summary>
    public bool ShouldShowNationsBenefitNote => ExpenseTypeForBenefitType != ExpenseType.Dental;
}
