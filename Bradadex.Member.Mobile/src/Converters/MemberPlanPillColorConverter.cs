/*
 * Chooses a plan pill background from PlanStatus: FutureEffective uses Orange-50, while Active and
 * every other status use Gray-10. A non-PlanStatus value gives Colors.Transparent without a
 * resource lookup.
 */
using Bradadex.Member.Mobile.Helpers;
using Bradadex.Member.Mobile.Models;
using Bradadex.Member.Mobile.Models.Observables;
using System;
using System.Globalization;

namespace Bradadex.Member.Mobile.Converters;

public class MemberPlanPillColorConverter : IValueConverter
{
    public object Convert(object? value, Type targetType, object? parameter, CultureInfo culture)
    {
        if (value is not PlanStatus planStatus)
        {
            return Colors.Transparent;
        }
        string result = value is PlanStatus ? planStatus switch
        {
            PlanStatus.Active => "Gray-10",
            PlanStatus.FutureEffective => "Orange-50",
            _ => "Gray-10"
        } : "Gray-10";
        // The chosen key is resolved through ResourcesHelper with Colors.Transparent as the second
        // argument.
        return ResourcesHelper.GetValue<Color>(result, Colors.Transparent);
    }
    public object ConvertBack(object? value, Type targetType, object? parameter, CultureInfo culture)
    {
        return null!;
    }
}
