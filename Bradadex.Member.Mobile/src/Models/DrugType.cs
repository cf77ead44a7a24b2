/*
 * Three drug kinds; InStore is 0 and so the default.
 */
namespace Bradadex.Member.Mobile.Models;

public enum DrugType
{
    InStore,
    Mail,
    Specialty,
}
