namespace Bradadex.Member.Mobile.Services;

/// <summary>
/// Analytics event ids, grouped by area and action.
/// </summary>
public static class HeapEventConstants
{
    public static class MemberAccount
    {
        public static class Expand
        {
            public const string Id = "member_account_expand";
        }
    }
}
