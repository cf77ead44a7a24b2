/*
 * Models limit and deductible data: LimitStatus groups a member's limits with plan-year and
 * subscriber flags, and each entry is either a count-based NonDollarLimit (Used of Of units) or a
 * DollarLimit with spent and total amounts and two footers.
 */
namespace Bradadex.Member.Mobile.Models.MemberPortal;

public class LimitStatus
{
    public string? Title { get; set; }
    public string? MemberId { get; set; }
    public IEnumerable<LimitBase>? Limits { get; set; }
    public string? Type { get; set; }
    public bool IsCurrentPlanYear { get; set; }
    public bool IsSubscriberOnly { get; set; }
}
public abstract class LimitBase
{
    public string? Description { get; set; }
    public string? LimitPaymentName { get; set; }
}
public class NonDollarLimit : LimitBase
{
    public int Used { get; set; }
    public int Of { get; set; }
    public Models.Observables.LocalizedString? Units { get; set; }
}
public class DollarLimit : LimitBase
{
    public double SpentAmount { get; set; }
    /// <summary>
    /// True only when the difference is exactly zero: 500 spent of 500 gives true, while 600 spent
    /// of 500 gives -100 and false.
    /// </summary>
    public bool IsLimitMet
    {
        get
        {
            if (OutOfAmount - SpentAmount == 0)
            {
                return true;
            }
            return false;
        }
    }
    public double OutOfAmount { get; set; }
    public Models.Observables.LocalizedString? FooterA { get; set; }
    public Models.Observables.LocalizedString? FooterB { get; set; }
}
