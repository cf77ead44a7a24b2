using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Controls.Xaml;
using Bradadex.Member.Mobile.Services;

namespace Bradadex.Member.Mobile.Extensions.Localization
{    
    /// <summary>
    /// A markup extension that provides localized values which respond to culture changes dynamically.
    /// </summary>
    [AcceptEmptyServiceProvider]
    [ContentProperty(nameof(TranslateExtension.Source))]
    public class TranslateExtension : IMarkupExtension<BindingBase>, IMarkupExtension, IMultiValueConverter
    {
        /// <summary>
        /// Gets bindings that will be used to provide a localized string when formatted as text.
        /// </summary>
        public IList<BindingBase> Bindings { get; } = new List<BindingBase>();

        /// <summary>
        /// Gets or sets the string format ({0}).
        /// </summary>
        public string StringFormat { get; set; } = "{0}";

        /// <summary>
        /// Gets or sets the path for a default data binding if none was provided. The dot(.) refers to the same context object (which is the implicit behaviour for string formatting).
        /// </summary>
        public string Path { get; set; } = ".";

        /// <summary>
        /// Gets or sets the mode for a default data binding if none was provided.
        /// </summary>
        public BindingMode Mode { get; set; } = BindingMode.OneWay;

        /// <summary>
        /// Gets or sets the IValueConverter to apply to the source value before it passes that value to the target or the target value before it passes that value to the source.
        /// </summary>
        public IValueConverter? Converter { get; set; }      

        /// <summary>
        /// Gets or sets a parameter that can be used in the converter logic.
        /// </summary>
        public object? ConverterParameter { get; set; }

        /// <summary>
        /// When false and no format applies, the raw bound value is returned instead of a
        /// translated string.
        /// </summary>
        public bool TranslateValue { get; set; } = true;

        /// <summary>
        /// Passed as the source of the default binding only; it is ignored when Bindings are
        /// supplied.
        /// </summary>
        public object Source { get; set; }

        /// <summary>
        /// Gets or sets a format to apply a translation using the resulting value.
        /// </summary>
        public string? TranslateFormat { get; set; }

        public string? TranslateFormatOne { get; set; }

        public string? TranslateFormatZero { get; set; }

        public string? TranslateTrue { get; set; }

        public string? TranslateFalse { get; set; }

        public string? TranslateNull { get; set; }

        public object ProvideValue(IServiceProvider serviceProvider) => ((IMarkupExtension<BindingBase>)this).ProvideValue(serviceProvider);

        /// <summary>
        /// The converter on the MultiBinding is this instance, so Convert receives every binding
        /// value, including the trailing culture value.
        /// </summary>
        BindingBase IMarkupExtension<BindingBase>.ProvideValue(IServiceProvider serviceProvider) =>
            new MultiBinding
            {
                StringFormat = StringFormat,
                Converter = this,
                Mode = Mode,
                Bindings = GetBindings()
            };

        public object Convert(object[] values, Type targetType, object parameter, CultureInfo culture)
        {
            // A single null value, even the culture one, sends the result to TranslateNull, or to
            // an empty string if that is unset.
            if (values == null || values.Length == 0 || values.Any(x => x == null))
            {
                if (!string.IsNullOrWhiteSpace(this.TranslateNull))
                    return LocalizationManager.Current[TranslateNull];
                
                return string.Empty;
            }

            // The last value is the culture binding. It exists only so that a culture change
            // re-runs Convert, so it is dropped from the format arguments.
            var args = values.Take(values.Length - 1).ToArray();

            // This is true when only the culture binding is present.
            if (args.Length == 0)
                return string.Empty;

            // Only the first user value drives the zero, one, true and false checks, while
            // TranslateFormat receives every argument.
            var translateOn = args.First();

            // Process translations in order of priority            
            
            // Check for zero value first
            if (!string.IsNullOrWhiteSpace(this.TranslateFormatZero) && IsZero(translateOn))
                return LocalizationManager.Current[this.TranslateFormatZero, [translateOn]];
            
            // Check for one value second
            if (!string.IsNullOrWhiteSpace(this.TranslateFormatOne) && IsOne(translateOn))
                return LocalizationManager.Current[this.TranslateFormatOne, [translateOn]];
            
            // Check for boolean true
            if (!string.IsNullOrWhiteSpace(this.TranslateTrue) && IsTrue(translateOn))
                return LocalizationManager.Current[this.TranslateTrue];
            
            // Check for boolean false
            if (!string.IsNullOrWhiteSpace(this.TranslateFalse) && IsFalse(translateOn))
                return LocalizationManager.Current[this.TranslateFalse];
            
            // Apply general translate format
            if (!string.IsNullOrWhiteSpace(this.TranslateFormat))
                return LocalizationManager.Current[this.TranslateFormat, args];

            // Apply basic string conversion
            if (TranslateValue)
                return LocalizationManager.Current[translateOn + ""];

            // The first value is returned without conversion, so non-string values reach the
            // StringFormat untouched.
            return translateOn;
        }

        private List<BindingBase> GetBindings()
        {
            var list = new List<BindingBase>();

            // get the right bindings provided by the user
            if (Bindings.Any())
                list.AddRange(Bindings);
            else
                list.Add(new Binding(Path, Mode, Converter, ConverterParameter, null, Source));

            // Must stay last, because Convert strips the final value on the assumption that it is
            // this binding.
            list.Add(new Binding(nameof(LocalizationManager.CurrentCulture), BindingMode.OneWay, null, null, null, LocalizationManager.Current));

            return list;
        }

        /// <summary>
        /// Only an int matches here, so a long, decimal or double zero falls through to the later
        /// checks.
        /// </summary>
        static bool IsZero(object value) => value is int v && v == 0;
        static bool IsOne(object value) => value is int v && v == 1;
        static bool IsTrue(object value) => value is bool v && v == true;
        static bool IsFalse(object value) => value is bool v && v == false;

        public object[] ConvertBack(object value, Type[] targetTypes, object parameter, CultureInfo culture) => throw new NotImplementedException();
    }
}
