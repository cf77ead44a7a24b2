/*
 * Carries one nullable status string and has no logic of its own.
 */
namespace Bradadex.Member.Mobile.Models.DeductiblesAndLimits;

public class NetworkStatus
{
    public string? Status { get; set; }
}
