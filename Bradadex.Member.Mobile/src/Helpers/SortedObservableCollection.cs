/*
 * Keeps an observable collection sorted by a comparer: inserts ignore the requested index and go
 * to the sorted position, while replace and move become a remove plus a sorted add.
 */
using Bradadex.Member.Mobile.Extensions;
using System.Collections.ObjectModel;
using System.ComponentModel;

namespace Bradadex.Member.Mobile.Helpers;

public class SortedObservableCollection<T> : ObservableCollection<T>
{
    private IComparer<T> comparer;

    public SortedObservableCollection(IComparer<T> comparer)
    {
        this.comparer = comparer;
    }
    public SortedObservableCollection() : this(Comparer<T>.Default)
    {
    }
    protected override void InsertItem(int index, T item)
    {
        // A negative search result is complemented to get the insertion point; a match inserts at
        // the found index, next to the equal item.
        index = this.BinarySearch(item, comparer);

        if (index < 0)
        {
            base.InsertItem(~index, item);
        }
        else
        {
            base.InsertItem(index, item);
        }
        OnPropertyChanged(new PropertyChangedEventArgs("Count"));
    }

    protected override void SetItem(int index, T item)
    {
        RemoveAt(index);
        Add(item);

        OnPropertyChanged(new PropertyChangedEventArgs("Count"));
    }

    protected override void MoveItem(int oldIndex, int newIndex)
    {
        var item = this[oldIndex];

        RemoveAt(oldIndex);
        this.Add(item);
    }
}
