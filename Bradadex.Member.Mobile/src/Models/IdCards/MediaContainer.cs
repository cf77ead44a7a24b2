/*
 * Holds one ID card's flags, identifying strings and attached media items, and defines value
 * equality over them so two containers built from the same data compare equal even as separate
 * instances.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace Bradadex.Member.Mobile.Models.IdCards
{
    public class MediaContainer : IEquatable<MediaContainer>
    {
        public bool IsActive { get; set; }
        public string CardType { get; set; }
        public string PlanType { get; set; }
        public string MemberId { get; set; }
        public string GroupNumber { get; set; }
        public IEnumerable<MediaItem> Documents { get; set; }

        /// <summary>
        /// A non-MediaContainer argument becomes null through the as cast, so the typed Equals
        /// returns false for it.
        /// </summary>
        public override bool Equals(object obj) => Equals(obj as MediaContainer);

        /// <summary>
        /// Equal only when both have the same IsActive value, all four
        /// strings match ordinally, and both Documents lists are non-null and hold equal items in
        /// the same order.
        /// </summary>
        public bool Equals(MediaContainer other)
        {
            // Documents is compared with SequenceEqual, which uses MediaItem's own equality, so
            // items must match pairwise and in order.
            return other != null
                && IsActive == other.IsActive
                && string.Equals(CardType, other.CardType, StringComparison.Ordinal)
                && string.Equals(PlanType, other.PlanType, StringComparison.Ordinal)
                && string.Equals(MemberId, other.MemberId, StringComparison.Ordinal)
                && string.Equals(GroupNumber, other.GroupNumber, StringComparison.Ordinal)
                && Documents != null && other?.Documents != null && Documents.SequenceEqual(other.Documents);
        }

        /// <summary>
        /// Documents is left out of the hash; equal containers agree on all five hashed fields, so
        /// their hashes still match.
        /// </summary>
        public override int GetHashCode() => HashCode.Combine(IsActive, CardType, PlanType, MemberId, GroupNumber);

        public static bool operator ==(MediaContainer left, MediaContainer right)
        {
            return EqualityComparer<MediaContainer>.Default.Equals(left, right);
        }

        public static bool operator !=(MediaContainer left, MediaContainer right)
        {
            return !(left == right);
        }
    }
}
