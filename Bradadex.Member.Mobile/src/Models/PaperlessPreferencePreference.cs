/*
 * Preference values; Email is 0, so an unset value reads as Email.
 */
namespace Bradadex.Member.Mobile.Models;

public enum PaperlessPreferencePreference
{
    Email,
    Mail,
    None
};
