/*
 * Checks the app's XAML value converters by calling Convert on them directly with the invariant
 * culture. Each case covers normal output and what the converter returns for null, empty, wrongly
 * typed or out-of-range input. Two Convert helpers wrap single-value and multi-value converters,
 * so each test passes only values and an optional parameter. The cases share no state. Only the
 * payment balance test changes CurrentCulture, and it restores the culture afterwards.
 */
using System.Globalization;
using Bradadex.Member.Mobile.Controls.Map;
using Bradadex.Member.Mobile.Converters;
using Bradadex.Member.Mobile.Models;
using Bradadex.Member.Mobile.Services;
using Bradadex.Member.Mobile.Services.Authentication.Biometrics;
using Microsoft.Maui;
using Microsoft.Maui.Controls;

namespace Bradadex.Member.Mobile.Tests;

public class ConverterTests
{
    /// <summary>
    /// The culture argument is invariant, so the expected text is not shaped by this machine's
    /// culture argument.
    /// </summary>
    static readonly CultureInfo Invariant = CultureInfo.InvariantCulture;

    /// <summary>
    /// targetType is always object here, so these tests never depend on how a converter reads it.
    /// </summary>
    static object Convert(IValueConverter converter, object value, object parameter = null) =>
        converter.Convert(value, typeof(object), parameter, Invariant);

    /// <summary>
    /// params gathers the values into the array a multi-binding would pass, and the parameter is
    /// always null.
    /// </summary>
    static object Convert(IMultiValueConverter converter, params object[] values) =>
        converter.Convert(values, typeof(object), null, Invariant);

    // Dashboard footer: the first MaximumPrimaryIcons items are icons, the rest are menu rows.
    [Theory]
    [InlineData(3, new[] { "a", "b", "c" }, new[] { "d", "e" })]
    [InlineData(0, new string[0], new[] { "a", "b", "c", "d", "e" })]
    [InlineData(9, new[] { "a", "b", "c", "d", "e" }, new string[0])]
    public void TakeAndSkipSplitTheListAtTheCount(int count, string[] taken, string[] skipped)
    {
        // A count of 9 runs past the end, so take returns all five items and skip none. A count of
        // 0 takes none.
        var items = new List<string> { "a", "b", "c", "d", "e" };

        // Results are compared as sequences of object, so the converters may return any
        // enumerable.
        Assert.Equal(taken, (IEnumerable<object>)Convert(new TakeFromListConverter(), items, count));
        Assert.Equal(skipped, (IEnumerable<object>)Convert(new SkipInListConverter(), items, count));
    }

    [Fact]
    public void TakeAndSkipGiveNullWithoutAList()
    {
        Assert.Null(Convert(new TakeFromListConverter(), null, 3));
        Assert.Null(Convert(new SkipInListConverter(), null, 3));
    }

    [Fact]
    public void TakeAndSkipTreatANonNumberCountAsZero()
    {
        var items = new List<string> { "a", "b" };

        // A count that is not a number, whether a string or UnsetValue, is treated as zero. Take
        // then gives nothing and skip gives the whole list.
        Assert.Empty((IEnumerable<object>)Convert(new TakeFromListConverter(), items, "x"));
        Assert.Equal(items, (IEnumerable<object>)Convert(new SkipInListConverter(), items, BindableProperty.UnsetValue));
    }

    /// <summary>
    /// A non-list value such as 5 gives false for both checks. Arrays count as lists, and
    /// "multiple" means two or more items.
    /// </summary>
    public static TheoryData<object, bool, bool> ListCases => new()
    {
        { null, false, false },
        { 5, false, false },
        { new List<int>(), false, false },
        { new List<int> { 1 }, true, false },
        { new[] { 1, 2 }, true, true },
    };

    [Theory]
    [MemberData(nameof(ListCases))]
    public void ListConvertersCountTheItems(object value, bool notEmpty, bool multiple)
    {
        Assert.Equal(notEmpty, Convert(new IsListNotNullOrEmptyConverter(), value));
        Assert.Equal(multiple, Convert(new IsListCountMultipleConverter(), value));
    }

    [Theory]
    [InlineData(false, false, false)]
    [InlineData(true, false, true)]
    [InlineData(false, true, true)]
    [InlineData("true", null, false)]
    public void IsAnyTrueMultiConverterLooksForABooleanTrue(object first, object second, bool expected)
    {
        // Only a boolean true counts: the string "true" does not, and null is passed over.
        Assert.Equal(expected, Convert(new IsAnyTrueMultiConverter(), first, second));
    }

    [Fact]
    public void IsAnyTrueMultiConverterIsFalseWithoutValues()
    {
        // A null values array gives false instead of throwing.
        Assert.Equal(false, new IsAnyTrueMultiConverter().Convert(null, typeof(bool), null, Invariant));
    }

    /// <summary>
    /// The result is used divided by total, clamped to 0 to 1. For example, 30m of 40m gives 0.75,
    /// 150 of 100 gives 1, and -5 gives 0. A zero total, a null used value, or a non-number total
    /// gives 0.
    /// </summary>
    public static TheoryData<object, object, double> ProgressCases => new()
    {
        { 25d, 100d, 0.25 },
        { 30m, 40m, 0.75 },
        { 150d, 100d, 1d },
        { -5d, 100d, 0d },
        { 10d, 0d, 0d },
        { null, 100d, 0d },
        { 10d, "n/a", 0d },
    };

    [Theory]
    [MemberData(nameof(ProgressCases))]
    public void ProgressPercentageIsTheUsedShareOfTheTotal(object used, object total, double expected)
    {
        // Compared to six decimal places.
        Assert.Equal(expected, (double)Convert(new ProgressPercentageConverter(), used, total), 6);
    }

    [Theory]
    [InlineData("Medical", "Common_Medical", "medical")]
    [InlineData("Dental", "Common_Dental", "dental")]
    [InlineData("Vision", "Common_Vision", "vision")]
    [InlineData("Pharmacy", "Common_Pharmacy", "pharmacy")]
    [InlineData("Life", "Life", null)]
    [InlineData(null, null, null)]
    public void PlanTypeConvertersGiveItsResourceKeyAndIcon(string name, string key, string icon)
    {
        // A known plan name maps to its Common_ resource key and an icon. An unknown name such as
        // Life comes back unchanged with no icon.
        Assert.Equal(key, Convert(new PlanTypeLocalizerConverter(), name));
        Assert.Equal(icon, Convert(new PlanTypeIconConverter(), name));
    }

    [Theory]
    [InlineData("In-Network", "Common_In_Network")]
    [InlineData("Out-of-Network", "Common_Out_Of_Network")]
    [InlineData("in-network", "in-network")]
    [InlineData(null, null)]
    public void NetworkStatusLocalizerGivesTheResourceKey(string status, string key)
    {
        // Matching is case-sensitive, so lower-case in-network comes back as it was given.
        Assert.Equal(key, Convert(new NetworkStatusLocalizerConverter(), status));
    }

    [Theory]
    [InlineData("Medical", "medical_claim")]
    [InlineData("Facility", "facility_claim")]
    [InlineData("medical", null)]
    [InlineData(" ", null)]
    [InlineData(5, null)]
    public void ClaimTypeIconFollowsTheClaimType(object claimType, string icon)
    {
        // Only exact-case claim type names get an icon. Lower case, a blank string, or a
        // non-string give null.
        Assert.Equal(icon, Convert(new ClaimTypeIconConverter(), claimType));
    }

    [Fact]
    public void MessageDateShowsTheTimeForTodayAndTheDateOtherwise()
    {
        var converter = new MessageDateConverter();
        var today = new DateTimeOffset(DateTime.Today.AddHours(9).AddMinutes(5));
        var earlier = new DateTimeOffset(new DateTime(2024, 3, 7, 15, 0, 0));

        // A time today shows as h:mm with AM or PM. An earlier moment shows as a M/dd/yy date,
        // whether given as DateTimeOffset or DateTime.
        Assert.Equal("9:05 AM", Convert(converter, today));
        Assert.Equal("3/07/24", Convert(converter, earlier));
        Assert.Equal("3/07/24", Convert(converter, earlier.LocalDateTime));
    }

    [Fact]
    public void MessageDateShowsOnlyTheDateWhenAsked()
    {
        var today = DateTime.Today.AddHours(9);

        // The "true" parameter forces the date form even for a time today.
        Assert.Equal(today.ToString("M/dd/yy", Invariant), Convert(new MessageDateConverter(), new DateTimeOffset(today), "true"));
    }

    [Theory]
    [InlineData(null)]
    [InlineData("03/07/2024")]
    public void MessageDateIsEmptyForANonDate(object value)
    {
        // Date text is not parsed; a string gives an empty result just as null does.
        Assert.Equal(string.Empty, Convert(new MessageDateConverter(), value));
    }

    [Theory]
    [InlineData(70, true)]
    [InlineData(60, true)]
    [InlineData(59, false)]
    [InlineData(0, false)]
    public void MessageExpiringFlagsThreadsSixtyDaysAfterTheLastMessage(int daysAgo, bool expiring)
    {
        // The boundary is inclusive: 60 days back counts as expiring and 59 does not. Both
        // DateTimeOffset and DateTime are read.
        Assert.Equal(expiring, Convert(new MessageExpiringConverter(), DateTimeOffset.Now.AddDays(-daysAgo)));
        Assert.Equal(expiring, Convert(new MessageExpiringConverter(), DateTime.Now.AddDays(-daysAgo)));
    }

    [Fact]
    public void MessageExpiringIsFalseForANonDate()
    {
        // Null gives false rather than throwing.
        Assert.Equal(false, Convert(new MessageExpiringConverter(), null));
    }

    [Fact]
    public void WebViewEventArgsConvertersHandOnTheirOwnArgs()
    {
        var navigating = new WebNavigatingEventArgs(WebNavigationEvent.NewPage, null, "https://example.test/a");
        var navigated = new WebNavigatedEventArgs(WebNavigationEvent.NewPage, null, "https://example.test/a", WebNavigationResult.Success);

        // Each converter returns its argument only when it has its own event-args type, and null
        // for the other type.
        Assert.Same(navigating, Convert(new WebViewNavigatingEventArgsConverter(), navigating));
        Assert.Same(navigated, Convert(new WebViewNavigatedEventArgsConverter(), navigated));
        Assert.Null(Convert(new WebViewNavigatingEventArgsConverter(), navigated));
        Assert.Null(Convert(new WebViewNavigatedEventArgsConverter(), navigating));
    }

    [Theory]
    [InlineData(true, "map_pin_enabled")]
    [InlineData(false, "map_pin_disabled")]
    [InlineData(null, "map_pin_disabled")]
    public void PinImageFollowsTheSelection(object isActive, string file)
    {
        // Only true selects the enabled pin; false and null both give the disabled image.
        var source = Assert.IsType<FileImageSource>(Convert(new BradadexPinImageSourceConverter(), isActive));
        Assert.Equal(file, source.File);
    }

    [Theory]
    [InlineData("Code 75: Prior authorization required||Call us", "Prior authorization required")]
    [InlineData("Refill too soon||Wait", "Refill too soon")]
    [InlineData("", "")]
    [InlineData(null, "")]
    public void RejectionMessageBodyKeepsTheTextAfterTheCode(string message, string body)
    {
        // The body is the text after the colon and space, up to the "||". With no code, all the
        // text before "||" is kept. Empty or null gives an empty string.
        Assert.Equal(body, Convert(new RejectionMessageBodyConverter(), message));
    }

    [Fact]
    public void RejectionMessageBodyReadsTheFirstMessageOfAList()
    {
        ICollection<PriceADrugRejectionMessage> messages =
        [
            new() { SettlementDescription = "A: first" },
            new() { SettlementDescription = "B: second" }
        ];

        // For a collection, only the first message's SettlementDescription is read. An empty list
        // gives an empty string.
        Assert.Equal("first", Convert(new RejectionMessageBodyConverter(), messages));
        Assert.Equal(string.Empty, Convert(new RejectionMessageBodyConverter(), new List<PriceADrugRejectionMessage>()));
    }

    [Fact]
    public void RejectionMessageTitleIsTheCodeOrAGenericHeading()
    {
        var converter = new RejectionMessageTitleConverter();

        // The title is the part before the colon. Text with no colon gets the localized
        // additional-information heading, and null gives an empty string.
        Assert.Equal("Code 75", Convert(converter, "Code 75: Prior authorization required"));
        Assert.Equal(LocalizationManager.Current.GetValue("DrugCostPharmacySearch_AdditionalInformation"), Convert(converter, "Refill too soon"));
        Assert.Equal(string.Empty, Convert(converter, null));
    }

    [Theory]
    [InlineData("5551234567", "(555) 123-4567")]
    [InlineData("555.123.4567", "(555) 123-4567")]
    [InlineData("15551234567", "1(555) 123-4567")]
    [InlineData("+1 555 123 4567", "+1(555) 123-4567")]
    [InlineData("123-4567", "123-4567")]
    [InlineData("", "")]
    [InlineData(null, "")]
    public void PhoneNumberFormatterFormatsTenDigitsWithTheirPrefix(string phone, string formatted)
    {
        // Non-digits are stripped and the last ten digits fill the # marks of the format. Any
        // leading digits, or a leading plus, stay in front of the result. Input with fewer than
        // ten digits is returned unchanged.
        Assert.Equal(formatted, Convert(new PhoneNumberFormatter(), phone, "(###) ###-####"));
    }

    [Fact]
    public void PhoneNumberFormatterNeedsAFormat()
    {
        // Without a format parameter the result is an empty string.
        Assert.Equal(string.Empty, Convert(new PhoneNumberFormatter(), "5551234567"));
    }

    [Theory]
    [InlineData(1234.56, "1,234", "56")]
    [InlineData(-5.25, "-5", "25")]
    [InlineData(7.0, "7", "00")]
    public void PaymentBalanceSplitsDollarsAndCents(double balance, string dollars, string cents)
    {
        var previous = CultureInfo.CurrentCulture;
        // The dollars part uses the current culture's group separator, so en-US is set here and
        // restored in finally for the tests that follow.
        CultureInfo.CurrentCulture = new CultureInfo("en-US");
        try
        {
            // Part names match without regard to case. Cents are always two digits, and a negative
            // amount keeps its sign on the dollars part.
            Assert.Equal(dollars, Convert(new PaymentBalanceSplitDollarsCentsConverter(), balance, "dollars"));
            Assert.Equal(cents, Convert(new PaymentBalanceSplitDollarsCentsConverter(), balance, "Cents"));
        }
        finally
        {
            CultureInfo.CurrentCulture = previous;
        }
    }

    [Theory]
    [InlineData(12, "dollars")]
    [InlineData(12.5, "euros")]
    [InlineData(12.5, null)]
    public void PaymentBalanceIsNullForAnotherTypeOrPart(object balance, string part)
    {
        // An int balance, an unknown part, or no part gives null.
        Assert.Null(Convert(new PaymentBalanceSplitDollarsCentsConverter(), balance, part));
    }

    [Fact]
    public void RemainingAmountIsTheLimitLessTheSpent()
    {
        // Values are [spent, limit], so 100 - 40 = 60, formatted with F0. If spent is an int
        // rather than a double, the result is 0d instead of a string.
        Assert.Equal("60", new RemainingAmountConverter().Convert([40d, 100d], typeof(string), "0:F0", Invariant));
        Assert.Equal(0d, new RemainingAmountConverter().Convert([40, 100d], typeof(string), "0:F0", Invariant));
    }

    [Theory]
    [InlineData("John", "Smith", "JS")]
    [InlineData("", "Smith", " S")]
    [InlineData("John", null, " ")]
    public void NameToInitialsTakesTheFirstLetters(string first, string last, string initials)
    {
        // Initials are the first letter of each name, with a space when the first name is empty. A
        // null last name gives a single space.
        Assert.Equal(initials, Convert(new NameToInitialsConverter(), first, last));
    }

    [Theory]
    [InlineData("a.b@c.io", TextWrapMode.Email, "a.\u200Bb@\u200Bc.\u200Bio")]
    [InlineData("ab", TextWrapMode.Char, "a\u200Bb\u200B")]
    [InlineData("", TextWrapMode.Email, "")]
    public void EmailBreakAddsBreakPoints(string email, TextWrapMode mode, string expected)
    {
        // Email mode puts a zero-width space after each dot and @. Char mode puts one after every
        // character.
        Assert.Equal(expected, Convert(new EmailBreakConverter(), email, mode));
    }

    [Theory]
    [InlineData("abc", 100, "3/100")]
    [InlineData("abc", null, "3/3500")]
    [InlineData(null, 250, "0/250")]
    public void CharacterCounterShowsLengthOverMaximum(string text, object max, string expected)
    {
        // Shows length over maximum, using 3500 when no maximum is given. Null text counts as 0.
        Assert.Equal(expected, Convert(new CharacterCounterConverter(), text, max));
    }

    [Fact]
    public void ThicknessConvertersCombineSides()
    {
        var a = new Thickness(1, 8, 3, 0);
        var b = new Thickness(4, 2, 3, 5);

        // Max takes the larger value of each side: left is max(1, 4) = 4. Multiply works side by
        // side: 1×4, 8×2, 3×3, 0×5.
        Assert.Equal(new Thickness(4, 8, 3, 5), Convert(new MaxThicknessMultiConverter(), a, b));
        Assert.Equal(new Thickness(4, 16, 9, 0), Convert(new MultiplyThicknessMultiValueConverter(), a, b));
        // A non-Thickness second value leaves the first unchanged. A lone non-Thickness gives
        // Binding.DoNothing.
        Assert.Equal(a, Convert(new MultiplyThicknessMultiValueConverter(), a, "x"));
        Assert.Same(Binding.DoNothing, Convert(new MultiplyThicknessMultiValueConverter(), "x"));
        // A mask keeps the sides marked 1 and zeroes the rest. The mask may be a comma-separated
        // string or a Thickness.
        Assert.Equal(new Thickness(1, 0, 3, 0), Convert(new MaskThicknessConverter(), a, "1,0,1,0"));
        Assert.Equal(new Thickness(0, 8, 0, 0), Convert(new MaskThicknessConverter(), a, new Thickness(0, 1, 0, 1)));
    }

    [Theory]
    [InlineData("12.50", true)]
    [InlineData("0", false)]
    [InlineData("abc", false)]
    [InlineData(null, false)]
    public void DrugPriceShowsOnlyForAPositivePrice(string price, bool visible)
    {
        // Shown only when the text parses to a number above zero.
        Assert.Equal(visible, Convert(new DrugPriceToVisibilityConverter(), price));
    }

    [Theory]
    [InlineData(AuthenticationType.Face, "biometric_faceid")]
    [InlineData(AuthenticationType.Fingerprint, "biometric_fingerprint")]
    [InlineData(AuthenticationType.Unspecified, "biometric_generic")]
    [InlineData(AuthenticationType.None, null)]
    public void BiometricIconFollowsTheSensor(AuthenticationType type, string icon)
    {
        // Each sensor type maps to its own icon, and None gives null.
        Assert.Equal(icon, Convert(new BiometricIconConverter(), type));
    }

    [Fact]
    public void SmallTextConvertersHandleEmptyInput()
    {
        // The tuple joins as "Item1: Item2", drops the separator when Item2 is empty, and a
        // non-tuple gives an empty string.
        Assert.Equal("Plan: Gold", Convert(new TupleToStringConverter(), Tuple.Create("Plan", "Gold")));
        Assert.Equal("Plan", Convert(new TupleToStringConverter(), Tuple.Create("Plan", "")));
        Assert.Equal(string.Empty, Convert(new TupleToStringConverter(), "Plan"));
        Assert.Equal("Line" + Environment.NewLine, Convert(new AppendNewlineIfNotNullOrWhiteSpaceConverter(), "Line"));
        Assert.Equal(string.Empty, Convert(new AppendNewlineIfNotNullOrWhiteSpaceConverter(), "  "));
        // Only the DrugType enum maps to a glyph; the same name as a string gives an empty string.
        Assert.Equal("G", Convert(new DrugTypeToGlyphConverter(), DrugType.Mail));
        Assert.Equal(string.Empty, Convert(new DrugTypeToGlyphConverter(), "Mail"));
        // Any positive month count is visible and zero is not.
        Assert.Equal(true, Convert(new MonthsSupplyToVisibilityConverter(), 3));
        Assert.Equal(false, Convert(new MonthsSupplyToVisibilityConverter(), 0));
    }

    /// <summary>
    /// Adults see the info whenever a provider exists. Pediatric views need a name other than
    /// unknown, compared in any case. Neither flag, or a null provider, hides it.
    /// </summary>
    public static TheoryData<bool, bool, string, bool> ProviderCases => new()
    {
        { true, false, "Dr. Lee", true },
        { true, false, "Unknown", true },
        { false, true, "Dr. Lee", true },
        { false, true, "UNKNOWN", false },
        { false, false, "Dr. Lee", false },
        { true, true, null, false },
    };

    [Theory]
    [MemberData(nameof(ProviderCases))]
    public void PreventiveCareProviderInfoShowsForAdultsAndNamedPediatricProviders(bool adult, bool pediatric, string providerName, bool show)
    {
        var provider = providerName is null ? null : new PreventiveCareProvider { FullName = providerName };
        object[] values = [adult, pediatric, provider];

        Assert.Equal(show, new ShouldShowPreventiveCareDetailsProviderInfoConverter().Convert(values, typeof(bool), null, Invariant));
        // The second converter must always return the opposite of the first.
        Assert.Equal(!show, new ShouldNotShowPreventiveCareCareDetailsProviderInfoConverter().Convert(values, typeof(bool), null, Invariant));
    }

    [Fact]
    public void PreventiveCareProviderInfoHidesWithTooFewValues()
    {
        // Fewer than three values give false.
        Assert.Equal(false, new ShouldShowPreventiveCareDetailsProviderInfoConverter().Convert([true, false], typeof(bool), null, Invariant));
    }
}
