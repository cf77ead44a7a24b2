/*
 * Style keys; the button members hold BtnPrimary and BtnSecondary, not their own names.
 */
namespace Bradadex.Member.Mobile;

public static class ResourceStyles
{
    public const string Header = nameof(Header);
    public const string PrimaryButton = "BtnPrimary";
    public const string SecondaryButton = "BtnSecondary";
    public const string HeaderMedium = "Header-Medium";
}
