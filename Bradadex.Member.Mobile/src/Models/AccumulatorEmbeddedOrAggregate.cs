/*
 * Two enums: accumulator scope (Aggregate, Embedded, Both) and unit (Dollars, Visits).
 */
namespace Bradadex.Member.Mobile.Models
{
    public enum AccumulatorEmbeddedOrAggregate
    {
        Aggregate,
        Embedded,
        Both
    }

    public enum AccumulatorUnitType
    {
        Dollars,
        Visits
    }
}
