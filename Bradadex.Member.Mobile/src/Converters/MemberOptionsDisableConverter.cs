/*
 * Returns true only for a Models.Member aged 12 or more whose IsSubscriber is not true, so null
 * and false both count; any other value, including null, gives false.
 */
using System;
using System.Globalization;
using Microsoft.Maui.Controls;

namespace Bradadex.Member.Mobile.Converters
{
    public class MemberOptionsDisableConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            var member = value as Models.Member;

            if (member != null)
                return member.Age >= 12 && member.IsSubscriber != true;

            return false;

        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotImplementedException();
        }
    }
}
