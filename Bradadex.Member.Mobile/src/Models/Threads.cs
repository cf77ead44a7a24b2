using CommunityToolkit.Mvvm.ComponentModel;

namespace Bradadex.Member.Mobile.Models;

/// <summary>
/// One message thread of the inbox or archive list. IsBulkSelected is the list's own selection
/// state and notifies so the card shows it.
/// </summary>
public partial class Threads : ObservableObject
{
    public string Id { get; set; }

    public string Topic { get; set; }

    public string RegardingMpi { get; set; }

    public string RegardingForName { get; set; }

    public string MessagePreview { get; set; }

    public DateTimeOffset? LastMessageDate { get; set; }

    public bool? HasNewMessage { get; set; }

    public bool? HasAttachments { get; set; }

    public bool? IsFavorite { get; set; }

    public bool? IsArchived { get; set; }

    public bool? IsActive { get; set; }

    [ObservableProperty]
    private bool _isBulkSelected;
}
