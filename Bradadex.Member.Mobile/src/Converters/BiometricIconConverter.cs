/*
 * Maps a biometric AuthenticationType bound from the view to the resource name of the matching
 * icon image, one way only.
 */
using System;
using Microsoft.Maui.Controls;
using Bradadex.Member.Mobile.Services.Authentication.Biometrics;

namespace Bradadex.Member.Mobile.Converters
{
    public class BiometricIconConverter : IValueConverter
    {
        public object Convert(object? value, Type targetType, object? parameter, System.Globalization.CultureInfo culture)
        {
            if (value is not AuthenticationType authType)
                return null;

            // Face, Fingerprint and Unspecified each get their own icon name. Any other enum value
            // yields null, and so does input that is not an AuthenticationType, so no image is
            // shown.
            return authType switch
            {
                AuthenticationType.Face => "biometric_faceid",
                AuthenticationType.Fingerprint => "biometric_fingerprint",
                AuthenticationType.Unspecified => "biometric_generic",
                _ => null
            };
        }

        public object ConvertBack(object? value, Type targetType, object? parameter, System.Globalization.CultureInfo culture) =>
            null;
    }
}
