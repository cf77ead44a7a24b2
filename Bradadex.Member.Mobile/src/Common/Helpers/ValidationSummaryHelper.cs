/*
 * Validate turns a field and its value into a message through a switch, where each arm's guard
 * describes the failing case. The method returns true exactly when no arm produced a message.
 */
using System.Text.RegularExpressions;
using Bradadex.Member.Mobile.Models;

namespace Bradadex.Member.Mobile.Common.Helpers;

/// <summary>
/// The rules of the PCP search fields: each returns false with the message to show.
/// </summary>
public static class ValidationSummaryHelper
{
    /// <summary>
    /// For example, ZipCode with "1234" fails ^\d{5}$, and a null zip is matched as an empty string
    /// and fails too. MileRadius rejects 0, negatives, and any value that is not a boxed int, such
    /// as a long. Fields the switch does not list always pass.
    /// </summary>
    public static bool Validate(ValidationForFind validationFor, object? value, PCPSearchModel searchOptions, out string? propertyErrorMessage)
    {
        propertyErrorMessage = validationFor switch
        {
            ValidationForFind.SearchByOption when value is not PCPSearchByOption => "Choose what to search by.",
            ValidationForFind.MileRadius when value is not int miles || miles <= 0 => "Choose a mile radius.",
            ValidationForFind.ZipCode when !Regex.IsMatch(value as string ?? string.Empty, @"^\d{5}$") => "Enter a 5-digit zip code.",
            ValidationForFind.State when string.IsNullOrWhiteSpace(value as string) => "Choose a state.",
            ValidationForFind.City when string.IsNullOrWhiteSpace(value as string) => "Enter a city.",
            ValidationForFind.County when string.IsNullOrWhiteSpace(value as string) => "Enter a county.",
            _ => null,
        };
        return propertyErrorMessage is null;
    }
}
