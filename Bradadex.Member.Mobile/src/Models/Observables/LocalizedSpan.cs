/*
 * Gives a text span a LocalizedText property and binds its Text to that string's Value. The span's
 * text then follows both a newly assigned LocalizedString and the culture-change notifications
 * raised by the current one.
 */
#nullable disable

using System;
using Bradadex.Member.Mobile.Services;
using Microsoft.Maui.Controls;
using CommunityToolkit.Mvvm.ComponentModel;

namespace Bradadex.Member.Mobile.Models.Observables
{
    /// <summary>
    /// LocalizedSpan is a Span that is binded to LocalizedText
    /// </summary>
    public class LocalizedSpan : Span
    {
        /// <summary>
        /// The default value is evaluated once, so every span starts with the same empty instance.
        /// </summary>
        public static readonly BindableProperty LocalizedTextProperty =
            BindableProperty.Create(
                nameof(LocalizedText),
                typeof(LocalizedString),
                typeof(LocalizedSpan),
                LocalizedString.Empty,
                BindingMode.OneWay);

        public LocalizedString LocalizedText
        {
            get => (LocalizedString)GetValue(LocalizedTextProperty);
            set => SetValue(LocalizedTextProperty, value);
        }
        
        public LocalizedSpan()
        {
            SetBinding(TextProperty, new Binding("LocalizedText.Value", source: this));
        }
    }
}
