/*
 * Extension methods that append each non-null item of a sequence to an existing collection, one
 * Add call at a time.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;

namespace Bradadex.Member.Mobile.Common.Extensions
{
    public static class AddRangeExtensions
    {
        /// <summary>
        /// Adds the range.
        /// </summary>
        public static void AddRange<T>(this ObservableCollection<T> observableCollection, IEnumerable<T> list)
        {
            // A null target or null source makes the call do nothing rather than throw.
            if (observableCollection == null || list == null)
                return;

            // Items are added one by one, so an ObservableCollection raises one change
            // notification per added item; null items are skipped.
            foreach (T t in list)
                if (t != null)
                    observableCollection.Add(t);
        }

        public static void AddRange<T>(this Collection<T> collection, IEnumerable<T> list)
        {
            if (collection == null || list == null)
                return;

            foreach (T t in list)
                if (t != null)
                    collection.Add(t);
        }

        public static void AddRange<T>(this IList<T> collection, IEnumerable<T> list)
        {
            if (collection == null || list == null)
                return;

            foreach (T t in list)
                if (t != null) collection.Add(t);
        }

    }
}
