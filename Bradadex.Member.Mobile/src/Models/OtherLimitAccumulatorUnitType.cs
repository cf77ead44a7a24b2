/*
 * Other-limit accumulator units: Dollars (0, the default) or Visits (1).
 */
namespace Bradadex.Member.Mobile.Models;

public enum OtherLimitAccumulatorUnitType
{
	Dollars,
	Visits,
}
