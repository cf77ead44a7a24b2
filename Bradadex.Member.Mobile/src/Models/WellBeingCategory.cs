/*
 * Five well-being categories; Social is 0 and so the default.
 */
namespace Bradadex.Member.Mobile.Models;

public enum WellBeingCategory
{
    Social,
    Surroundings,
    Physical,
    Financial,
    MindSpirit,
}
