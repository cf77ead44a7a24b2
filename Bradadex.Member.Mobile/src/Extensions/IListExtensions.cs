/*
 * Sorted-list binary search returning a match index or the complemented insertion point, plus
 * in-place removal by predicate or runtime type for generic and non-generic lists, each returning
 * the same list.
 */
using System.Collections;

namespace Bradadex.Member.Mobile.Extensions;

public static class IListExtensions
{
    public static int BinarySearch<T>(
        this IList<T> list,
        T value,
        IComparer<T> comparer)
    {
        if (comparer is null)
        {
            comparer = Comparer<T>.Default;
        }

        var lower = 0;
        var upper = list.Count - 1;

        while (lower <= upper)
        {
            // Halving the difference avoids the int overflow that (lower + upper) / 2 could hit on
            // very large lists.
            var middle = lower + ((upper - lower) >> 1);
            var comparisonResult = comparer.Compare(list[middle], value);
            if (comparisonResult is 0)
            {
                return middle;
            }
            else if (comparisonResult > 0)
            {
                upper = middle - 1;
                continue;
            }

            lower = middle + 1;
        }

        // Not found: lower is the insertion index, complemented so it is negative; e.g. searching
        // 5 in [1,3,7] ends with lower 2 and returns -3.
        return ~lower;
    }

    public static IList<T> RemoveAll<T>(this IList<T> list, Predicate<T> predicate)
    {
        if (list is null || list.Count < 1)
        {
            return list;
        }

        // Walking backwards keeps the indexes of unvisited items valid after RemoveAt shifts later
        // items down.
        for (int i = list.Count - 1; i >= 0; i--)
        {
            if (predicate(list[i]))
            {
                list.RemoveAt(i);
            }
        }

        return list;
    }

    public static IList<T> RemoveAll<T, TRemove>(this IList<T> list)
        where TRemove : T
    {
        if (list is null || list.Count < 1)
        {
            return list;
        }

        for (int i = list.Count - 1; i >= 0; i--)
        {
            if (list[i] is TRemove)
            {
                list.RemoveAt(i);
            }
        }

        return list;
    }

    public static IList RemoveAll<T>(this IList list)
    {
        // Routes to the non-generic predicate overload, removing every item whose runtime type is
        // T.
        return
            list.RemoveAll(item => item is T);
    }

    public static IList RemoveAll(this IList list, Predicate<object?> predicate)
    {
        if (list is null || list.Count < 1)
        {
            return list;
        }

        for (int i = list.Count - 1; i >= 0; i--)
        {
            if (predicate(list[i]))
            {
                list.RemoveAt(i);
            }
        }

        return list;
    }
}
