using System.Web;

namespace Bradadex.Member.Mobile.Helpers;

public static class QueryParameterExtensions
{
	/// <summary>
	/// Appends name=value (value URL-encoded) to the url's query, after '?' or '&amp;' as the url needs.
	/// </summary>
	public static string ToAppendQueryParameter(this string url, string name, string value) =>
		$"{url}{(url.Contains('?') ? "&" : "?")}{name}={HttpUtility.UrlEncode(value)}";
}
