/*
 * Transaction outcomes; Approved is 0, so an unset value reads Approved.
 */
namespace Bradadex.Member.Mobile.Models;

public enum TransactionStatus
{
    Approved,
    Declined,
    Reversal,
    BenefitLoad
};
