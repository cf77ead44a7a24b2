/*
 * Describes the signed-in member as settable profile strings plus their claims, with LoadClaims to
 * fill it from a claim set and ClearUser to reset it.
 */
using System.Collections.Generic;
using System.Security.Claims;

namespace Bradadex.Member.Mobile.Services.Abstractions.ServiceModels
{
	public interface ILoggedInUser
	{
		public string AccessCodes { get; set; }
		public string B2cObjectId { get; set; }
		public string Email { get; set; }
		public string FirstName { get; set; }
		public string GroupId { get; set; }
		public string Guid { get; set; }
		public bool IsVelnetoMember { get; set; }
		public string LastName { get; set; }
		public string MemberContrivedKey { get; set; }
		public string MemberId { get; set; }
		/// <summary>
		/// A list form of access codes, held separately from the single AccessCodes string.
		/// </summary>
		public List<string> ParsedAccessCodes { get; set; }
		public string Patient { get; set; }
		public string Phone { get; set; }
		public string Region { get; set; }
		public string Role { get; set; }
		public string SubGroupId { get; set; }
		public string Uid { get; set; }
		public string HashedMemberId { get; set; }
		public string SessionExpiration { get; set; }
		public IEnumerable<Claim> Claims { get; set; }
		/// <summary>
		/// Get-only, so implementations compute it rather than callers assigning it.
		/// </summary>
		public bool IsNonMember { get; }
		void ClearUser();
		void LoadClaims(IEnumerable<Claim> claims);
	}
}
