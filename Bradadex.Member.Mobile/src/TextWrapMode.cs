namespace Bradadex.Member.Mobile;

//Based off of
//https://stackoverflow.com/questions/27492130/how-to-programmatically-wrap-text-on-an-email-address/53875046#53875046
public enum TextWrapMode
{
	/// <summary>
	/// Email mode wraps at address break points; Char mode wraps at any character.
	/// </summary>
	Email,
	Char,
}
