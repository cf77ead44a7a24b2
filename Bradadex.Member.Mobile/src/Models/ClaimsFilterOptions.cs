namespace Bradadex.Member.Mobile.Models;

/// <summary>
/// The claims list's filter and sort, passed between the claims list and the filter page.
/// </summary>
public class ClaimsFilterOptions
{
    public ClaimsConstants.ClaimTypeFilter? ClaimTypeFilter { get; set; }

    public bool FilterByClaimType { get; set; }

    public ClaimsConstants.DateOfServiceFilter? DateOfServiceFilter { get; set; }

    public string ClaimsDateStartFilter { get; set; }

    public string ClaimsDateEndFilter { get; set; }

    public ClaimsConstants.SortByFilter? FilterSortBy { get; set; }

    public IEnumerable<MemberFilterItem> MemberFilters { get; set; }
}
