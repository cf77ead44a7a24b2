/*
 * Payment outcomes; Succeeded is 0, so an unset value reads as Succeeded.
 */
namespace Bradadex.Member.Mobile.Models;

public enum PaymentStatus
{
    Succeeded,
    Failed,
    Scheduled,
    Timeout
};
