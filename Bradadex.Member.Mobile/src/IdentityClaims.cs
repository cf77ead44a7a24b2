/*
 * Identity claim type names, mostly upper-case words used as exact strings.
 */
namespace Bradadex.Member.Mobile;

public static class IdentityClaims
{
    public const string Uid = "UID";
    public const string B2cObjectId = "B2C_OBJID";
    public const string FirstName = "FIRST_NAME";
    public const string LastName = "LAST_NAME";
    public const string Email = "EMAIL";
    public const string Phone = "PHONE";
    public const string Role = "ROLE";
    public const string Guid = "GUID";
    public const string MemberId = "MEMBERID";
    public const string GroupId = "GROUPID";
    /// <summary>
    /// In lower case and different from its member name; NavigationParametersConstants.MemberMpi
    /// holds a different string.
    /// </summary>
    public const string MemberMpi = "patient";
    public const string AccessCodes = "ACCESS_CODES";
    public const string Region = "REGION";
    public const string MemberContrivedKey = "MEMECK";
    public const string SubgroupId = "SUBGROUPID";
    public const string HashedMemberId = "HASHEDMEMBERID";
    /// <summary>
    /// The standard JWT expiration claim, which counts seconds since the Unix epoch.
    /// </summary>
    public const string SessionExpiration = "exp";
    public const string VelnetoAccessCode = "VELNETO-MEMBER";
}
