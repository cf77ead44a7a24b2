/*
 * Picks a hyperlink color from a bool: true gives the Gray-400 resource, while false, null or any
 * non-bool value gives Primary. Each lookup passes Colors.Transparent as the second argument to
 * ResourcesHelper.
 */
using Bradadex.Common.Extensions;
using Bradadex.Member.Mobile.Helpers;
using Bradadex.Member.Mobile.Models;
using Bradadex.Member.Mobile.Models.Observables;
using System;
using System.Globalization;

namespace Bradadex.Member.Mobile.Converters;

public class HyperLinkEnabledDisabledColorConverter : IValueConverter
{
	public object Convert(object? value, Type targetType, object? parameter, CultureInfo culture)
	{
		object returnValue;

        // Null and non-bool inputs share the false branch's Primary color, so an unset binding
        // looks the same as false.
        if (value == null || !(value is bool))
        {
            returnValue = ResourcesHelper.GetValue<Color>("Primary", Colors.Transparent);
        }
        else if ((bool)value)
        {
            returnValue = ResourcesHelper.GetValue<Color>("Gray-400", Colors.Transparent);
        }
        else
        {
            returnValue = ResourcesHelper.GetValue<Color>("Primary", Colors.Transparent);
        }

        return returnValue;
	}

	public object ConvertBack(object? value, Type targetType, object? parameter, CultureInfo culture)
	{
		throw new NotImplementedException();
	}
}
