/*
 * Two static converters map the view model's noncompliance flag to a label text and a warning or
 * info icon. Being static, both are shared by every page instance.
 */
using System.Globalization;
using Bradadex.Member.Mobile.Controls;

namespace Bradadex.Member.Mobile.Views;

// Members the stack noncompliance card (DeductibleAndLimitsPage.Initialization.xaml.cs) uses.
public partial class DeductibleAndLimitsPage
{
    static readonly IValueConverter NoncompliantTextConverter = new NoncompliantConverter("Stack noncompliant", "Stack compliant");

    static readonly IValueConverter NoncompliantIconConverter = new NoncompliantConverter(MaterialOutlinedRounded.Warning, MaterialOutlinedRounded.Info);

    /// <summary>
    /// The indexer throws if the app has no "Primary" resource, and the cast throws if that
    /// resource is not a Color.
    /// </summary>
    Color Primary => (Color)Application.Current.Resources["Primary"];

    // IsStackNoncompliant (bool) to one of two values.
    sealed class NoncompliantConverter(object noncompliant, object compliant) : IValueConverter
    {
        /// <summary>
        /// Only a boxed true selects the noncompliant value; false, null or any other type falls
        /// through to the compliant one.
        /// </summary>
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture) => value is true ? noncompliant : compliant;

        /// <summary>
        /// One-way use only; a two-way binding would throw here.
        /// </summary>
        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture) => throw new NotSupportedException();
    }
}
