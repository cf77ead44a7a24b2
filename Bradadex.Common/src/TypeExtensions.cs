/*
 * Tells whether a sequence yields no items.
 */
using System.Collections;

namespace Bradadex.Common
{
    public static class TypeExtensions
    {
        internal static bool IsEmpty(this IEnumerable value)
        {
            // Null counts as not empty, so callers such as CacheProvider check null separately.
            if (value == null)
                return false;

            // Returns at the first item, so at most one element is pulled.
            foreach (var _ in value)
                return false;

            return true;
        }
    }
}
