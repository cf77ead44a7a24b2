/*
 * Exposes one read-only flag that tells whether an object is currently valid.
 */
namespace Bradadex.Member.Mobile.Controls;

public interface IValidity
{
#pragma warning disable CA1716 // Identifiers should not match keywords; so it would be consistent with Forms.Validity property
    bool IsValid { get; }
#pragma warning restore CA1716 // Identifiers should not match keywords
}
