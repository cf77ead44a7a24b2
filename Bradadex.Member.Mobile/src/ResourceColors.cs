/*
 * Color key strings. Most values use a Name-Shade form with a hyphen, such as Gray-500, while
 * Black, ComboBoxGray, Green, Orange, Primary, Transparent, White, Secondary and Yellow use nameof
 * and equal their own identifiers.
 */
namespace Bradadex.Member.Mobile;

public static class ResourceColors
{
    public const string AlertWarning50 = "AlertWarning-50";
    public const string AlertWarning400 = "AlertWarning-400";
    public const string AlertWarning600 = "AlertWarning-600";
    public const string AlertInfo50 = "AlertInfo-50";
    /// <summary>
    /// Black38 and Black80 use the hyphenated shade form, while plain Black has no suffix.
    /// </summary>
    public const string Black38 = "Black-38";
    public const string Black = nameof(Black);
    public const string Black80 = "Black-80";
    public const string Blue50 = "Blue-50";
    public const string ComboBoxGray = nameof(ComboBoxGray);
	public const string DarkBlue10 = "DarkBlue-10";
	public const string DarkBlue200 = "DarkBlue-200";
    /// <summary>
    /// Gray shades run in ascending order from 10 to 900.
    /// </summary>
    public const string Gray10 = "Gray-10";
    public const string Gray50 = "Gray-50";
    public const string Gray100 = "Gray-100";
	public const string Gray200 = "Gray-200";
	public const string Gray300 = "Gray-300";
	public const string Gray400 = "Gray-400";
	public const string Gray500 = "Gray-500";
	public const string Gray600 = "Gray-600";
	public const string Gray700 = "Gray-700";
	public const string Gray800 = "Gray-800";
	public const string Gray900 = "Gray-900";
	public const string Green = nameof(Green);
    public const string Green200 = "Green-200";
    public const string Green900 = "Green-900";
    public const string Green50 = "Green-50";
    public const string Orange = nameof(Orange);
    public const string Orange50 = "Orange-50";
    /// <summary>
    /// Word order flips here: StarOrange holds Star-Orange.
    /// </summary>
    public const string StarOrange = "Star-Orange";
    public const string Primary = nameof(Primary);
    public const string Primary50 = "Primary-50";
    public const string Primary100 = "Primary-100";
    public const string Primary400 = "Primary-400";
    public const string Primary900 = "Primary-900";
    /// <summary>
    /// Member PrimaryRedPill holds Primary-Pill, without the word Red.
    /// </summary>
    public const string PrimaryRedPill = "Primary-Pill";
    public const string Purple50 = "Purple-50";
    public const string Transparent = nameof(Transparent);
    public const string White = nameof(White);
    public const string Secondary = nameof(Secondary);
    /// <summary>
    /// Primary-Gray has a word, not a numeric shade, after the hyphen.
    /// </summary>
    public const string PrimaryGray = "Primary-Gray";
    public const string Yellow = nameof(Yellow);
    /// <summary>
    /// Orange100 and Green600 sit apart from the rest of their color groups.
    /// </summary>
    public const string Orange100 = "Orange-100";
    public const string Green600 = "Green-600";
}
