/*
 * Lists vendor names as exact text, with the spacing and letter case shown; two members match
 * LFVendorConstants in both name and value.
 */
namespace Bradadex.Member.Mobile;

public static class BHVendorConstants
{
    public const string AptiHealth = "aptihealth";
    public const string Brave = "Brave Health";
    public const string Array = "Array";
    public const string Valera = "Valera";
    public const string Amwell = "Amwell";
    public const string CharlieHealth = "Charlie Health";
    public const string Ophelia = "Ophelia";
    public const string Mae = "Mae";
    public const string Elektra = "Elektra Health";
    public const string Sytanix = "SYTANIX";
    public const string Galileo = "Galileo";
}
