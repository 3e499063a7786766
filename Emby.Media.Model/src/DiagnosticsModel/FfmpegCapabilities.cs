/*
 * Describes what an ffmpeg build offers: version text, per-category capability dictionaries, and
 * feature flags. Each CapsList is a case-insensitive dictionary keyed by capability name, and
 * AddCap keeps the first entry for a key while ignoring later duplicates. Several flags are
 * derived from IsEmbyCustom rather than stored. SupportsSubtitleFrameProbeOutput also needs a
 * non-empty SubtitleFilters list. ClearLists sets every list to null, so readers afterwards must
 * handle null.
 */
using System;
using System.Collections.Generic;

namespace Emby.Media.Model.DiagnosticsModel
{
    public sealed class FfmpegCapabilities
    {
        public string Version { get; set; }
        public sealed class CapabilityInfo
        {
            public CapabilityInfo(string key, string decription, string extra)
            {
                Key = key;
                Decription = decription;
                Extra = extra;
            }

            public string Key { get; }
            public string Decription { get; }
            public string Extra { get; }
        }

        public string FullVersionInfo { get; set; }
        public bool IsEmbyCustom { get; set; }
        public sealed class CapsList : Dictionary<string, CapabilityInfo>
        {
            /// <summary>
            /// Ordinal ignore-case keys, so "H264" and "h264" are the same entry.
            /// </summary>
            public CapsList() : base(StringComparer.OrdinalIgnoreCase)
            {
            }

            /// <summary>
            /// Example: adding key "vaapi" then "VAAPI" keeps only the first CapabilityInfo; a null
            /// Key makes ContainsKey throw.
            /// </summary>
            public void AddCap(CapabilityInfo cap)
            {
                if (!ContainsKey(cap.Key))
                {
                    Add(cap.Key, cap);
                }
            }
        }

        /// <summary>
        /// Private setters: only the initializers and ClearLists replace these lists; callers fill
        /// them through AddCap.
        /// </summary>
        public CapsList VideoDecoders { get; private set; } = new CapsList();
        public CapsList AudioDecoders { get; private set; } = new CapsList();
        public CapsList SubtitleDecoders { get; private set; } = new CapsList();
        public CapsList VideoEncoders { get; private set; } = new CapsList();
        public CapsList AudioEncoders { get; private set; } = new CapsList();
        public CapsList SubtitleEncoders { get; private set; } = new CapsList();
        public CapsList VideoFilters { get; private set; } = new CapsList();
        public CapsList AudioFilters { get; private set; } = new CapsList();
        public CapsList SubtitleFilters { get; private set; } = new CapsList();
        public CapsList InputProtocols { get; private set; } = new CapsList();
        public CapsList OutputProtocols { get; private set; } = new CapsList();
        public CapsList HardwareAccelerations { get; private set; } = new CapsList();

        public bool SupportsSkipInterval { get; set; }
        public bool SupportsSkipList { get; set; }
        public bool SupportsTempSegmentWriting { get; set; }

        public bool SupportsLogTimeStamps { get; set; }
        public bool SupportsWebVttReferenceStream { get; set; }
        public bool SupportsFilterGraphReport { get; set; }
        public bool SupportsSegmentMinFrame { get; set; }

        public bool PositionTimeStartsFromZero { get; set; }
        /// <summary>
        /// Derived from IsEmbyCustom, so it cannot be set on its own.
        /// </summary>
        public bool SupportsThrottling => IsEmbyCustom;
        public bool SupportsChromaprint { get; set; }

        [Obsolete("This is no longer supported.")]
        public bool SupportsFillWallClockDts => false;

        [Obsolete("This is no longer supported.")]
        public bool SupportsDiscardCorruptPts => false;

        public bool SupportsSegmentCompleteLogMessages => IsEmbyCustom;

        /// <summary>
        /// After ClearLists this is false, because null?.Count yields a null int? and null &gt; 0
        /// evaluates false.
        /// </summary>
        public bool SupportsSubtitleFrameProbeOutput => IsEmbyCustom && SubtitleFilters?.Count > 0;

        /// <summary>
        /// After this call every CapsList property is null, and nothing in this class recreates
        /// them.
        /// </summary>
        public void ClearLists()
        {
            AudioDecoders = null;
            AudioEncoders = null;
            AudioFilters = null;
            HardwareAccelerations = null;
            InputProtocols = null;
            OutputProtocols = null;
            SubtitleDecoders = null;
            SubtitleEncoders = null;
            SubtitleFilters = null;
            VideoDecoders = null;
            VideoEncoders = null;
            VideoFilters = null;
        }
    }
}
