/*
 * Crisis support contacts and the ways to reach them.
 */
namespace Bradadex.Member.Mobile.ViewModels;

public enum ContactCard
{
    CrisisLifeline,
    Nami,
    CrisisTextLine,
    BRADADEXCrisisHotline
}

public enum ContactType
{
    Call,
    Text,
    Email
}
