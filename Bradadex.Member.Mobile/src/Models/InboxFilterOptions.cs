namespace Bradadex.Member.Mobile.Models;

/// <summary>
/// The inbox sort and member filter; a null Mpi means all members. Equal when both values are.
/// </summary>
public class InboxFilterOptions
{
	public string Mpi { get; set; }

	public InboxSortOrder SortOrder { get; set; }

	public InboxFilterOptions Clone() => (InboxFilterOptions)MemberwiseClone();

	public override bool Equals(object obj) => obj is InboxFilterOptions other && Mpi == other.Mpi && SortOrder == other.SortOrder;

	public override int GetHashCode() => HashCode.Combine(Mpi, SortOrder);
}
