/*
 * Pins down the edge cases of the form validation rules: each rule's Check takes a field value and
 * returns whether it passes. Several rules let null or blank text through, so a field is only
 * required when IsNotNullOrEmptyRule is added. Date rules compare by calendar day against limits
 * that carry a time of day. The last test shows ValidatableObject.Validate running a rule added
 * without a rule type.
 */
using Bradadex.Member.Mobile.Models.Observables;
using Bradadex.Member.Mobile.Controls;

namespace Bradadex.Member.Mobile.Tests;

public class ValidationRuleTests
{
    [Theory]
    [InlineData(null, true)]
    [InlineData("", true)]
    [InlineData("  ", true)]
    [InlineData("12.34", true)]
    [InlineData("0.5", true)]
    [InlineData("0.01", true)]
    [InlineData("0", false)]
    [InlineData("05", false)]
    [InlineData("007", false)]
    [InlineData("-3", false)]
    [InlineData("abc", false)]
    public void AmountMustReachTheMinimum(string amount, bool valid)
    {
        // MinAmount is 0.01. Text must parse to at least that, and a leading zero before a
        // whole-number part fails, so "0.5" passes but "05" and "007" do not. Null, empty and
        // blank text pass.
        var rule = new IsAmountGreaterThanZeroRule<string> { MinAmount = 0.01 };

        Assert.Equal(valid, rule.Check(amount));
    }

    [Fact]
    public void AmountFailsWithoutAMinimumOrForANonString()
    {
        // With MinAmount unset no amount passes, and a non-string value fails even when it is
        // numeric.
        Assert.False(new IsAmountGreaterThanZeroRule<string>().Check("10"));
        Assert.False(new IsAmountGreaterThanZeroRule<object> { MinAmount = 0.01 }.Check(10d));
    }

    [Theory]
    [InlineData("03/10/2024", true)]
    [InlineData("03/09/2024", true)]
    [InlineData("03/11/2024", false)]
    [InlineData("", true)]
    [InlineData(null, true)]
    [InlineData("2024-03-11", true)]
    public void DateMustNotBeAfterTheMaximumDay(string date, bool valid)
    {
        // MaxDate is 14:00 on 03/10/2024, yet that day passes and 03/11 fails, so only the day is
        // compared. "2024-03-11" passes, so text in another layout is not rejected by this rule.
        var rule = new IsDateNotInFutureRule<string> { MaxDate = new DateTime(2024, 3, 10, 14, 0, 0) };

        Assert.Equal(valid, rule.Check(date));
    }

    [Theory]
    [InlineData("01/05/2020", true)]
    [InlineData("01/06/2020", true)]
    [InlineData("01/04/2020", false)]
    [InlineData(" ", true)]
    [InlineData("1/4/2020", true)]
    public void DateMustNotBeBeforeTheMinimumDay(string date, bool valid)
    {
        // MinDate is 09:30 on 01/05/2020, and that whole day passes. "1/4/2020" passes although it
        // is the day before, so text without two-digit parts is not compared.
        var rule = new IsDateNotOlderThanRule<string> { MinDate = new DateTime(2020, 1, 5, 9, 30, 0) };

        Assert.Equal(valid, rule.Check(date));
    }

    [Fact]
    public void DateLimitsPassWhenNoLimitIsSet()
    {
        // With no limit set, any date passes in either rule.
        Assert.True(new IsDateNotInFutureRule<string>().Check("12/31/2999"));
        Assert.True(new IsDateNotOlderThanRule<string>().Check("01/01/1900"));
    }

    [Theory]
    [InlineData("01/05/2024", true)]
    [InlineData("02/29/2024", true)]
    [InlineData("02/29/2023", false)]
    [InlineData("1/5/2024", false)]
    [InlineData("13/01/2024", false)]
    [InlineData("2024-01-05", false)]
    [InlineData("", true)]
    [InlineData(null, true)]
    public void DateMustBeMonthDayYear(string date, bool valid)
    {
        // Only a real date in exact two-digit MM/dd/yyyy form passes: 02/29/2024 is a leap day,
        // 02/29/2023 is not. Blank and null pass.
        Assert.Equal(valid, new IsDateValidRule<string>().Check(date));
    }

    [Theory]
    [InlineData("(555) 123-4567", true)]
    [InlineData("555.123.4567", true)]
    [InlineData("555-1234", false)]
    [InlineData("", true)]
    [InlineData(null, false)]
    public void RegexRulePassesMatchesAndEmptyText(string phone, bool valid)
    {
        // IsRegexRule passes empty text but fails null.
        var rule = new IsRegexRule<string> { Regex = RegexConstants.PhoneNumber };

        Assert.Equal(valid, rule.Check(phone));
    }

    [Theory]
    [InlineData("12345", true)]
    [InlineData("ABC12", false)]
    [InlineData("", false)]
    [InlineData(null, false)]
    public void NotNullAndRegexRuleRejectsNullAndMatchesEmptyText(string zip, bool valid)
    {
        // This variant fails null always, and fails empty text when the pattern needs five digits.
        var rule = new IsNotNullAndRegexRule<string> { Regex = @"^\d{5}$" };

        Assert.Equal(valid, rule.Check(zip));
    }

    [Fact]
    public void RegexRulesIgnoreCaseAndTreatNoPatternAsAnyText()
    {
        // Matching ignores case, and IsNotNullAndRegexRule with no pattern passes any text.
        Assert.True(new IsRegexRule<string> { Regex = "^abc$" }.Check("ABC"));
        Assert.True(new IsNotNullAndRegexRule<string> { Regex = "^abc$" }.Check("AbC"));
        Assert.True(new IsNotNullAndRegexRule<string>().Check("anything"));
    }

    [Theory]
    [InlineData("text", true)]
    [InlineData(" text ", true)]
    [InlineData("   ", false)]
    [InlineData("", false)]
    [InlineData(null, false)]
    public void NotNullOrEmptyRuleNeedsVisibleText(string text, bool valid)
    {
        // Whitespace-only text counts as empty, while text with surrounding spaces passes.
        Assert.Equal(valid, new IsNotNullOrEmptyRule<string>().Check(text));
    }

    [Fact]
    public void NotNullOrEmptyRuleFailsForANonString()
    {
        // A non-string value fails even though it is not null.
        Assert.False(new IsNotNullOrEmptyRule<object>().Check(42));
    }

    [Theory]
    [InlineData("old@mail.test", "new@mail.test", true)]
    [InlineData("old@mail.test", "OLD@mail.test", true)]
    [InlineData("old@mail.test", "old@mail.test", false)]
    [InlineData(null, "anything", true)]
    public void NotSameValueRuleRejectsTheOtherValue(string other, string value, bool valid)
    {
        Assert.Equal(valid, new IsNotSameValueRule<string> { OtherValue = other }.Check(value));
    }

    [Theory]
    [InlineData("Secret1!", "Secret1!", true)]
    [InlineData("Secret1!", "secret1!", false)]
    [InlineData(null, "Secret1!", false)]
    [InlineData(null, null, false)]
    public void SameValueRuleNeedsTheOtherFieldsValue(string other, string value, bool valid)
    {
        // Other is another ValidatableObject whose Value is compared case-sensitively. A null on
        // either side fails, even when both are null.
        var rule = new IsSameValueRule<string> { Other = new ValidatableObject<string> { Value = other } };

        Assert.Equal(valid, rule.Check(value));
    }

    [Fact]
    public void SameValueRuleFailsWithoutAnOtherField()
    {
        // With no Other field set, every value fails.
        Assert.False(new IsSameValueRule<string>().Check("Secret1!"));
    }

    [Theory]
    [InlineData(new RuleType[0])]
    [InlineData(new[] { RuleType.OnAction })]
    public void ValidateAlwaysRunsAlwaysRules(RuleType[] ruleTypes)
    {
        var field = new ValidatableObject<string> { Value = "" };
        field.Validations.Add(new IsNotNullOrEmptyRule<string> { ValidationMessage = new LocalizedString("Required") });

        Assert.False(field.Validate(ruleTypes));
    }
}
