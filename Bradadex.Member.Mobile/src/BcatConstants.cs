/*
 * Short upper-case codes compared as exact strings; HARP holds a three-letter value, so code must
 * use the constant rather than the member's name.
 */
namespace Bradadex.Member.Mobile;

public static class BcatConstants
{
    public const string ALA = "ALA";
    public const string ASO = "ASO";
    public const string CHP = "CHP";
    public const string DM = "DM";
    public const string DN = "DN";
    public const string DP = "DP";
    public const string DV = "DV";
    public const string HARP = "HAR";
    public const string MCD = "MCD";
}
