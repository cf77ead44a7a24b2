using System;

namespace Bradadex.Services.MemberPortalApi
{
	/// <summary>
	/// Thrown by <see cref="MemberPortalClient"/> when the API answers with a status other than
	/// success, or with a body that cannot be read as the expected result.
	/// </summary>
	public class ApiException : Exception
	{
		public ApiException(string message, int statusCode, string response, Exception innerException = null)
			: base(message, innerException)
		{
			StatusCode = statusCode;
			Response = response;
		}

		public int StatusCode { get; }

		/// <summary>
		/// Body of the answer, as text (null when it was not read).
		/// </summary>
		public string Response { get; }
	}
}
