/*
 * Holds a value with its validation rules and publishes the result through the observable IsValid
 * and Errors properties. Validate runs the rules picked by RuleType and updates both properties.
 * Valid and GetFailedRuleTypes run every rule without touching them, and Reset clears them. A null
 * Value makes Validate and Valid return false.
 */
using System.Collections.Generic;
using CommunityToolkit.Mvvm.ComponentModel;
using Bradadex.Member.Mobile.Models.Observables;

namespace Bradadex.Member.Mobile.Controls;

public class ValidatableObject<T> : ObservableObject, IValidity
{
    IEnumerable<LocalizedString> _errors;

    bool _isValid;

    T? _value;

    public List<IValidationRule<T>> Validations { get; } = new();

    public IEnumerable<LocalizedString> Errors
    {
        get => _errors;
        private set => SetProperty(ref _errors, value);
    }

    public bool IsValid
    {
        get => _isValid;
        private set => SetProperty(ref _isValid, value);
    }

    public T? Value
    {
        get { return _value; }
        set => SetProperty(ref _value, value);
    }

    public ValidatableObject()
    {
        // A new object reports valid with no errors until Validate first runs.
        _isValid = true;
        _errors = [];
    }

    public bool Validate(params RuleType[] ruleTypes)
    {
        if (Value == null)
            return false;

        // With no rule types given, Always and OnAction rules run; with rule types given, Always
        // is added to them.
        var effectiveRuleTypes = ruleTypes is not null && ruleTypes.Any()
            ? ruleTypes.Append(RuleType.Always).Distinct().ToArray()
            : new[] { RuleType.Always, RuleType.OnAction };

        // Only rules that fail and carry a ValidationMessage produce errors, so a failing rule
        // with no message leaves IsValid true.
        var errors = Validations?
            .Where(v => effectiveRuleTypes.Contains(v.RuleType) && !v.Check(Value) && v.ValidationMessage is not null)
            .Select(v => v.ValidationMessage ?? LocalizedString.Empty)
            .ToArray()
            ?? [];

        IsValid = !errors.Any();
        Errors = errors;

        return IsValid;
    }

    public bool Valid()
    {
        if (Value == null)
            return false;

        // Runs every rule whatever its RuleType, and leaves IsValid and Errors unchanged.
        var errors = Validations?
            .Where(v => !v.Check(Value) && v.ValidationMessage is not null)
            .Select(v => v.ValidationMessage ?? LocalizedString.Empty)
            .ToArray()
            ?? [];

        return !errors.Any();
    }

    public void Reset()
    {
        Errors = [];
        IsValid = true;
    }

    /// <summary>
    /// Returns an empty sequence for a null Value, or else the failing rules' runtime types,
    /// evaluated again each time the result is enumerated.
    /// </summary>
    public IEnumerable<System.Type>? GetFailedRuleTypes()
    {
        if (Value == null)
            return Enumerable.Empty<System.Type>();

        return Validations?
            .Where(v => !v.Check(Value) && v.ValidationMessage is not null)
            .Select(v => v.GetType());
    }
}
