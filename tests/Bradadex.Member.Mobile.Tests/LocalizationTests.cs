/*
 * Checks that LocalizationManager.Current returns values from the resource managers registered
 * with it and empty text for unknown keys. It also checks that culture names are mapped onto the
 * supported cultures, and that a culture change re-reads lookups, saves the choice and notifies
 * LocalizedString instances. Every test uses the one shared manager, so the culture test puts the
 * default culture back in its finally block.
 */
using System.ComponentModel;
using System.Globalization;
using System.Reflection;
using System.Resources;
using System.Runtime.CompilerServices;
using Bradadex.Member.Mobile.Models.Observables;
using Bradadex.Member.Mobile.Services;
using Microsoft.Maui.Storage;

namespace Bradadex.Member.Mobile.Tests;

// LocalizationManager.Current reads the stored language preference when it is created, and plain
// net10.0 has no platform preferences: an in-memory store is set before any test runs.
static class PreferencesSetup
{
    /// <summary>
    /// A module initializer runs before any other code of the test assembly, so it runs before the
    /// static field below first reads LocalizationManager.Current; if SetDefault were not found,
    /// the null-forgiven GetMethod result would throw a NullReferenceException at once.
    /// </summary>
    [ModuleInitializer]
    internal static void UseInMemoryPreferences() =>
        typeof(Preferences).GetMethod("SetDefault", BindingFlags.Static | BindingFlags.NonPublic)!
            .Invoke(null, [new LocalizationTests.InMemoryPreferences()]);
}

public class LocalizationTests
{
    static readonly LocalizationManager Manager = LocalizationManager.Current;

    static LocalizationTests()
    {
        // The base name CommonResources.ResourceManager (internal to the app) uses.
        Manager.AddResource(new ResourceManager("Bradadex.Member.Mobile.Resources.Strings.Common.CommonResources", typeof(LocalizationManager).Assembly));
        // Supplies Test_Greeting, whose English and Spanish values come from GreetingResources
        // below, so the culture test does not depend on app strings.
        Manager.AddResource(new GreetingResources());
    }

    [Fact]
    public void RegisteredResourceGivesItsValue()
    {
        Assert.Equal("Yes", Manager.GetValue("Common_Yes"));
        Assert.Equal("Version 2.1", Manager["Common_Version", "2.1"]);
    }

    [Fact]
    public void MissingKeyGivesEmptyText()
    {
        Assert.Equal(string.Empty, Manager.GetValue("Common_NoSuchKey"));
        Assert.Equal(string.Empty, Manager.GetValue("Common_NoSuchKey", "arg"));
    }

    /// <summary>
    /// es-us matches es-US whatever the letter case; es-MX is Spanish but not supported, so it
    /// falls back to en-US like fr-FR.
    /// </summary>
    [Theory]
    [InlineData("es-us", "es-US")]
    [InlineData("en-US", "en-US")]
    [InlineData("es-MX", "en-US")]
    [InlineData("fr-FR", "en-US")]
    public void CultureNamesNormalizeToSupportedCultures(string name, string expected)
    {
        Assert.Equal(expected, LocalizationManager.NormalizeName(name).Name);
    }

    [Fact]
    public void CultureSwitchChangesLookupsAndRefreshesLocalizedStrings()
    {
        var greeting = new LocalizedString("Test_Greeting");
        var refreshed = new List<string>();
        ((INotifyPropertyChanged)greeting).PropertyChanged += (_, e) => refreshed.Add(e.PropertyName);

        try
        {
            // Setting the culture re-raises Value on existing LocalizedString objects and writes
            // the name under LanguagePreference to the in-memory store. It also changes
            // CultureInfo.CurrentCulture, which the formatting asserts below read.
            Manager.CurrentCulture = LocalizationManager.NormalizeName("es-US");

            Assert.Equal("Hola", greeting.Value);
            Assert.Contains(nameof(LocalizedString.Value), refreshed);
            Assert.Equal("es-US", Preferences.Get("LanguagePreference", string.Empty));
            // The app's es-US satellite gives its resources' Spanish values.
            Assert.Equal("Sí", Manager.GetValue("Common_Yes"));
            // Month names follow the language, capitalized; numbers keep the en-US format.
            Assert.Equal("Enero 2024", new DateTime(2024, 1, 5).ToString("MMMM yyyy", CultureInfo.CurrentCulture));
            Assert.Equal("1,234.50", 1234.5.ToString("N2", CultureInfo.CurrentCulture));
        }
        finally
        {
            // Puts English back even when an assert fails, because every other test uses this same
            // manager.
            Manager.CurrentCulture = LocalizationManager.DefaultCulture;
        }

        Assert.Equal("Hello", greeting.Value);
    }

    sealed class GreetingResources : ResourceManager
    {
        /// <summary>
        /// Any culture whose two-letter language is "es" gives "Hola", and a null culture gives
        /// "Hello"; every other key gives null.
        /// </summary>
        public override string GetString(string name, CultureInfo culture) =>
            name == "Test_Greeting" ? (culture?.TwoLetterISOLanguageName == "es" ? "Hola" : "Hello") : null;
    }

    internal sealed class InMemoryPreferences : IPreferences
    {
        /// <summary>
        /// Values are kept as object and cast back in Get&lt;T&gt;, so reading a key as a different
        /// type than it was set with throws InvalidCastException; sharedName is ignored, so all
        /// shared stores use one dictionary.
        /// </summary>
        readonly Dictionary<string, object> _values = new();

        public bool ContainsKey(string key, string sharedName = null) => _values.ContainsKey(key);

        public void Remove(string key, string sharedName = null) => _values.Remove(key);

        public void Clear(string sharedName = null) => _values.Clear();

        public void Set<T>(string key, T value, string sharedName = null) => _values[key] = value;

        public T Get<T>(string key, T defaultValue, string sharedName = null) =>
            _values.TryGetValue(key, out var value) ? (T)value : defaultValue;
    }
}
