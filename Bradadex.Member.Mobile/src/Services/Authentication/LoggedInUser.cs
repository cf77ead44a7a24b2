/*
 * Builds a member profile from authentication claims. The claim set is stored, then the first
 * value of each known claim type is copied into a string property. The pipe-separated access codes
 * are split into a list and checked for the Velneto membership code. LoadClaims repeats that parse
 * on an existing instance, and ClearUser resets only the claims and access-code state.
 */
#nullable enable

using System.Security.Claims;
using Bradadex.Member.Mobile.Services.Abstractions.ServiceModels;

namespace Bradadex.Member.Mobile.Services.Authentication;

public class LoggedInUser : ILoggedInUser
{
    public string? Uid { get; set; }
    public string? B2cObjectId { get; set; }
    public string? FirstName { get; set; }
    public string? LastName { get; set; }
    public string? Email { get; set; }
    public string? Phone { get; set; }
    public string? Role { get; set; }
    public string? Guid { get; set; }
    public string? MemberId { get; set; }
    public string? GroupId { get; set; }
    public string? Patient { get; set; }
    public string? Region { get; set; }
    public string? MemberContrivedKey { get; set; }
    public string? SubGroupId { get; set; }
    public string? HashedMemberId { get; set; }
    public string? AccessCodes { get; set; }
    public string? SessionExpiration { get; set; }
    public List<string>? ParsedAccessCodes { get; set; }
    public bool IsVelnetoMember { get; set; }
    /// <summary>
    /// The comparison is exact and case-sensitive, and a null Role makes the user not a non-member.
    /// </summary>
    public bool IsNonMember => this.Role == "N"; // 'N' is non member

    public IEnumerable<Claim>? Claims { get; set; }

    /// <summary>
    /// A null claim set leaves every field null and IsVelnetoMember false.
    /// </summary>
    public LoggedInUser(IEnumerable<Claim> claims)
    {
        if (claims != null)
        {
            Claims = claims;
            ParseClaims();
            ParseAccessCodes();
        }
    }

    public LoggedInUser()
    {
        
    }

    /// <summary>
    /// A null argument is ignored and keeps the previous state; a non-null set reassigns every
    /// profile property, so a claim missing from the new set turns its property to null.
    /// </summary>
    public void LoadClaims(IEnumerable<Claim>? claims)
    {
        if (claims != null)
        {
            Claims = claims;
            ParseClaims();
            ParseAccessCodes();
        }
    }

    private void ParseClaims()
    {
        // Both callers assign Claims before calling this, so the throw only fires if it is called
        // another way.
        ArgumentNullException.ThrowIfNull(Claims, nameof(Claims));

        // Each lookup re-enumerates Claims, 17 times in all, and matches type names exactly and
        // case-sensitively; when a type repeats, only its first value is kept.
        Uid = Claims.FirstOrDefault(x => x.Type == "UID")?.Value;
        B2cObjectId = Claims.FirstOrDefault(x => x.Type == "B2C_OBJID")?.Value;
        FirstName = Claims.FirstOrDefault(x => x.Type == "FIRST_NAME")?.Value;
        LastName = Claims.FirstOrDefault(x => x.Type == "LAST_NAME")?.Value;
        Email = Claims.FirstOrDefault(x => x.Type == "EMAIL")?.Value;
        Phone = Claims.FirstOrDefault(x => x.Type == "PHONE")?.Value;
        Role = Claims.FirstOrDefault(x => x.Type == "ROLE")?.Value;
        Guid = Claims.FirstOrDefault(x => x.Type == "GUID")?.Value;
        MemberId = Claims.FirstOrDefault(x => x.Type == "MEMBERID")?.Value;
        GroupId = Claims.FirstOrDefault(x => x.Type == "GROUPID")?.Value;
        // Unlike the other types, patient and exp are matched in lower case.
        Patient = Claims.FirstOrDefault(x => x.Type == "patient")?.Value;
        Region = Claims.FirstOrDefault(x => x.Type == "REGION")?.Value;
        MemberContrivedKey = Claims.FirstOrDefault(x => x.Type == "MEMECK")?.Value;
        SubGroupId = Claims.FirstOrDefault(x => x.Type == "SUBGROUPID")?.Value;
        HashedMemberId = Claims.FirstOrDefault(x => x.Type == "HASHEDMEMBERID")?.Value;
        AccessCodes = Claims.FirstOrDefault(x => x.Type == "ACCESS_CODES")?.Value;
        // The expiration is kept as raw claim text, not converted to a date.
        SessionExpiration = Claims.FirstOrDefault(x => x.Type == "exp")?.Value;
    }

    private void ParseAccessCodes()
    {
        // Null or empty codes leave ParsedAccessCodes and IsVelnetoMember at their previous
        // values.
        if (!string.IsNullOrEmpty(AccessCodes))
        {
            // Empty entries are kept, so "A|VELNETO-MEMBER|" gives "A", "VELNETO-MEMBER" and an
            // empty string.
            var splitAccessCodes = AccessCodes.Split("|", StringSplitOptions.None).ToList();
            // The entry must exactly equal "VELNETO-MEMBER", with matching case and no padding.
            IsVelnetoMember = splitAccessCodes.Contains("VELNETO-MEMBER");
            ParsedAccessCodes = splitAccessCodes;
        }        
    }

    /// <summary>
    /// Profile fields such as Uid and Email keep their values; AccessCodes becomes empty rather
    /// than null.
    /// </summary>
    public void ClearUser()
    {
        Claims = null;
        AccessCodes = string.Empty;
        ParsedAccessCodes = null;
        IsVelnetoMember = false;
    }
}
