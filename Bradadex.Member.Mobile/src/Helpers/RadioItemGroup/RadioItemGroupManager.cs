namespace Bradadex.Member.Mobile.Helpers.RadioItemGroup;

/// <summary>
/// Keeps the items of each radio group by name. Selecting an item deselects the other active
/// items of its group; items of a page that is not showing are inactive and keep their state.
/// </summary>
public static class RadioItemGroupManager
{
    private static readonly Dictionary<string, Dictionary<IRadioItem, bool>> Groups = new();
    private static readonly object Sync = new();

    /// <summary>
    /// A newly added item is active; adding an item already in the group changes nothing.
    /// </summary>
    public static void AddRadioItemToRadioGroup(string groupName, IRadioItem radioItem)
    {
        if (string.IsNullOrWhiteSpace(groupName) || radioItem is null)
            return;

        lock (Sync)
        {
            if (!Groups.TryGetValue(groupName, out var items))
                Groups[groupName] = items = new Dictionary<IRadioItem, bool>();

            items.TryAdd(radioItem, true);
        }
    }

    public static void RemoveRadioItemFromRadioGroup(string groupName, IRadioItem radioItem)
    {
        if (string.IsNullOrWhiteSpace(groupName) || radioItem is null)
            return;

        lock (Sync)
        {
            if (Groups.TryGetValue(groupName, out var items) && items.Remove(radioItem) && items.Count == 0)
                Groups.Remove(groupName);
        }
    }

    public static void SetRadioItemActive(string groupName, IRadioItem radioItem, bool isActive)
    {
        if (string.IsNullOrWhiteSpace(groupName) || radioItem is null)
            return;

        lock (Sync)
        {
            if (Groups.TryGetValue(groupName, out var items) && items.ContainsKey(radioItem))
                items[radioItem] = isActive;
        }
    }

    /// <summary>
    /// Sets the item's selection; a selected item clears the selection of the group's other active
    /// items.
    /// </summary>
    public static void SetRadioItemSelectionInRadioGroup(string groupName, IRadioItem radioItem, bool isSelected)
    {
        if (radioItem is null)
            return;

        if (radioItem.IsSelected != isSelected)
            radioItem.IsSelected = isSelected;

        if (!isSelected || string.IsNullOrWhiteSpace(groupName))
            return;

        List<IRadioItem> others;
        lock (Sync)
        {
            if (!Groups.TryGetValue(groupName, out var items))
                return;

            others = items.Where(x => x.Value && !ReferenceEquals(x.Key, radioItem) && x.Key.IsSelected)
                .Select(x => x.Key)
                .ToList();
        }

        foreach (var other in others)
            other.IsSelected = false;
    }
}
