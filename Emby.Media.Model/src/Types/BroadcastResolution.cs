/*
 * Holds a fixed table of standard broadcast frame sizes, built once in the static constructor.
 * Each entry carries a width and height, an interlaced flag, a name, and an SD, HD or UHD class.
 * Find looks for an entry with the same resolution and interlacing and returns null when there is
 * none.
 */
using System.Collections.Generic;
using Emby.Media.Common.Converters;

using static Emby.Media.Common.Extensions.Extensions;

namespace Emby.Media.Model.Types
{
    public class BroadcastResolutions : List<BroadcastResolutions.BroadcastResolution>
    {
        /// <summary>
        /// The one populated table that Find reads; other instances of this list start empty.
        /// </summary>
        private static readonly BroadcastResolutions Instance;

        static BroadcastResolutions()
        {
            // Each brace group calls the private five-argument Add below. Every width, height and
            // interlace combination appears once, so the order of rows does not change what Find
            // returns.
            Instance = new BroadcastResolutions
            {
                { 352, 480, false, "480p", "SD" },
                { 480, 480, false, "480p", "SD" },
                { 528, 480, false, "480p", "SD" },
                { 544, 480, false, "480p", "SD" },
                { 640, 480, false, "480p", "SD" },
                { 704, 480, false, "480p", "SD" },
                { 720, 480, false, "480p", "SD" },
                { 480, 576, false, "576p", "SD" },
                { 544, 576, false, "576p", "SD" },
                { 704, 576, false, "576p", "SD" },
                { 720, 576, false, "576p", "SD" },
                { 352, 480, true, "480i", "SD" },
                { 480, 480, true, "480i", "SD" },
                { 528, 480, true, "480i", "SD" },
                { 544, 480, true, "480i", "SD" },
                { 640, 480, true, "480i", "SD" },
                { 704, 480, true, "480i", "SD" },
                { 720, 480, true, "480i", "SD" },
                { 480, 576, true, "576i", "SD" },
                { 544, 576, true, "576i", "SD" },
                { 704, 576, true, "576i", "SD" },
                { 720, 576, true, "576i", "SD" },
                { 1280, 720, false, "720p", "HD" },
                { 1920, 1080, false, "1080p", "HD" },
                { 1920, 1080, true, "1080i", "HD" },
                { 3840, 2160, false, "2160p", "UHD" },
                { 7680, 4320, false, "4320p", "UHD" }
            };
        }

        public static BroadcastResolution Find(int width, int height, bool isInterlaced)
        {
            return Find(new Resolution(width, height), isInterlaced);
        }

        /// <summary>
        /// Lookups are exact. For example, Find(1280, 720, true) returns null, since 720 is only
        /// listed as progressive, and an unlisted size such as 1920x1088 also returns null.
        /// </summary>
        public static BroadcastResolution Find(Resolution resolution, bool isInterlaced)
        {
            foreach (var broadcast in Instance)
                if (broadcast.Resolution == resolution && broadcast.IsInterlaced == isInterlaced)
                    return broadcast;
            return null;
        }

        /// <summary>
        /// Lets the collection initializer take bare values and wrap them in a BroadcastResolution,
        /// with type and name swapped into constructor order.
        /// </summary>
        private void Add(int width, int height, bool isInterlaced, string name, string type)
        {
            Add(new BroadcastResolution(type, name, new Resolution(width, height), isInterlaced));
        }

        /// <summary>
        /// Immutable table entry; all values are fixed at construction.
        /// </summary>
        public class BroadcastResolution
        {
            public BroadcastResolution(string type, string name, Resolution resolution, bool isInterlaced)
            {
                Type = type;
                Name = name;
                Resolution = resolution;
                IsInterlaced = isInterlaced;
            }

            public string Type { get; }

            public string Name { get; }

            public Resolution Resolution { get; }

            public bool IsInterlaced { get; }

            /// <summary>
            /// Derived from Resolution on each read rather than stored.
            /// </summary>
            public Rational AspectRatio => Resolution.AsRational();

            public override string ToString()
            {
                // For example, an interlaced entry reads "1080i (HD: <resolution> interlaced)";
                // for a progressive one the null interpolates as nothing.
                return $"{Name} ({Type}: {Resolution}{(IsInterlaced ? " interlaced" : null)})";
            }
        }
    }
}
