/*
 * Declares the member portal client against its interface, plus an EventArgs type that carries an
 * error message and a flag about hiding navigation.
 */
using System;
using System.Linq.Expressions;
using System.Text.Json.Serialization;
using System.ComponentModel.DataAnnotations;

using System.Net.Http;
using System.Net.Http.Headers;



#nullable enable annotations
#pragma warning disable
#pragma warning disable 649  // Disable warnings for unused fields
#pragma warning disable 169  // Disable warnings for unused fields
#pragma warning disable 1591  // Disable missing comment warnings for sample code

namespace Bradadex.Services.MemberPortalApi
{
	public partial class MemberPortalClient : IMemberPortalClient
	{
	}

	/// <summary>
	/// As an EventArgs subclass it can be the payload of a standard .NET event.
	/// </summary>
	public class GlobalErrors : System.EventArgs
	{
		/// <summary>
		/// Holds null until assigned.
		/// </summary>
		public string Error {get;set;}
		/// <summary>
		/// Defaults to false when left unset.
		/// </summary>
		public bool HideNavigationOnError {get;set;}
	}
}

#pragma warning restore  1591
#pragma warning restore  169
#pragma warning restore 649
#nullable disable annotations
#pragma warning restore
