/*
 * Wraps a string-producing function in an observable object, so bindings to Value re-read it when
 * LocalizationManager.Current reports a CurrentCulture change. The key-based constructors close
 * over the key and arguments and chain to the function constructor, which subscribes every
 * instance.
 */
using System;
using Bradadex.Member.Mobile.Services;
using Microsoft.Maui.Controls;
using CommunityToolkit.Mvvm.ComponentModel;

namespace Bradadex.Member.Mobile.Models.Observables
{
    /// <summary>
    /// LocalizedString is an observable string that actively changes with updates to its resx value or current culture.
    /// </summary>
    public class LocalizedString : ObservableObject
    {
        private readonly Func<string> _func;

        /// <summary>
        /// The result is not cached; the function runs on every read.
        /// </summary>
        public string Value => _func.Invoke();

        public LocalizedString(string resourceKey) 
            : this(() => LocalizationManager.Current.GetValue(resourceKey)) { }

        public LocalizedString(string resourceFormatKey, params object[] arguments) 
            : this(() => LocalizationManager.Current.GetValue(resourceFormatKey, arguments)) { }

        public LocalizedString(Func<string> func)
        {
            _func = func;
            // The handler captures this instance, so the instance stays reachable from the manager
            // for as long as the manager lives.
            LocalizationManager.Current.PropertyChanged += (sender, args) =>
            {
                if (args.PropertyName == nameof(LocalizationManager.CurrentCulture))
                {
                    //Refresh
                    OnPropertyChanged(nameof(Value));
                }
            };
        }

        public override string ToString()
        {
            return Value;
        }

        /// <summary>
        /// Each access creates a new instance, and each new instance subscribes to the manager.
        /// </summary>
        public static LocalizedString Empty => new LocalizedString(() => string.Empty);

        /// <summary>
        /// Compares the current resolved text ordinally. It overloads rather than overrides
        /// object.Equals, so == and collections still use reference equality.
        /// </summary>
        public bool Equals(LocalizedString localizedString)
        {
            return localizedString != null && string.Equals(Value, localizedString.Value, StringComparison.Ordinal);
        }
    }
}
