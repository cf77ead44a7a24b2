/*
 * Describes one media attachment as a type, a name and raw bytes, with equality that compares the
 * bytes themselves rather than array references.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace Bradadex.Member.Mobile.Models.IdCards
{
    public class MediaItem : IEquatable<MediaItem>
    {
        public string MediaType { get; set; }
        public byte[] Payload { get; set; }
        public string Name { get; set; }

        public override bool Equals(object obj) => Equals(obj as MediaItem);

        public bool Equals(MediaItem other)
        {
            if (other == null)
                return false;

            if (MediaType != other.MediaType)
                return false;

            if (Name != other.Name)
                return false;

            // Two missing payloads count as equal once type and name match; exactly one missing
            // means unequal.
            if (Payload == null && other.Payload == null)
                return true;

            if (Payload == null || other.Payload == null)
                return false;

            return Payload.SequenceEqual(other.Payload);
        }
        /// <summary>
        /// Only the payload length is hashed, so large byte arrays are not walked here; equal items
        /// have equal lengths, so their hashes still agree.
        /// </summary>
        public override int GetHashCode() => HashCode.Combine(MediaType, Payload?.Length, Name);

        public static bool operator ==(MediaItem left, MediaItem right)
        {
            return EqualityComparer<MediaItem>.Default.Equals(left, right);
        }

        public static bool operator !=(MediaItem left, MediaItem right)
        {
            return !(left == right);
        }
    }
}
