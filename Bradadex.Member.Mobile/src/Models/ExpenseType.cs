/*
 * Three expense kinds; OTC is 0 and so the default value.
 */
namespace Bradadex.Member.Mobile.Models;

public enum ExpenseType
{
    OTC,
    Grocery,
    Dental,
}
