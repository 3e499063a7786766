#pragma warning disable CS1591

using System;
using System.ComponentModel;
using Emby.Ffmpeg.Model.Enums;
using Emby.Ffmpeg.Model.Features.Filters;
using Emby.Ffmpeg.Model.Features.Filters.Pins;
using Emby.Ffmpeg.Model.Options.Collections;
using Emby.Ffmpeg.Model.Options.Definitions;
using Emby.Ffmpeg.Model.Options.Indexers;
using Emby.Media.Model.Enums;

namespace Emby.Ffmpeg.Lib.VideoFilters
{
    /// <summary>
    /// nnedi, Class nnedi.
    /// Implements the <see cref="Emby.Ffmpeg.Model.Features.Filters.VideoFilterBase" />.
    /// </summary>
    /// <seealso cref="Emby.Ffmpeg.Model.Features.Filters.VideoFilterBase" />
    [Serializable]
    public sealed class nnedi : VideoFilterBase
    {
        #region Fields

        private const AvOptionFlags ConstFlags1 = AvOptionFlags.Video | AvOptionFlags.Filtering;
        /// <summary>
        /// Passed to the base constructor as the first argument. The class name itself is never
        /// used as the key.
        /// </summary>
        private const string ConstKey = "nnedi";
        private const string ConstDescription = "Apply neural network edge directed interpolation intra-only deinterlacer";

        /// <summary>
        /// The pin lists no colour formats. The array is empty rather than null, and the output pin
        /// below follows the same pattern.
        /// </summary>
        private static readonly InputPin[] ConstInputs =
        {
            new VideoInputPin ( videoFormats: new ColorFormats[]
            {
            } )
        };

        private static readonly OutputPin[] ConstOutputs =
        {
            new VideoOutputPin ( videoFormats: new ColorFormats[]
            {
            } )
        };

        /// <summary>
        /// The base constructor takes these three flags by position after the pins: slice
        /// threading, then timeline, then commands. Swapping the constants swaps the settings.
        /// Commands is the only one of the three left false here.
        /// </summary>
        private const bool ConstSliceThreading = true;
        private const bool ConstTimeline = true;
        private const bool ConstCommands = false;

        #endregion

        #region Constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="nnedi"/> class.
        /// </summary>
        public nnedi ()
            : base ( ConstKey, ConstDescription, ConstInputs, ConstOutputs, ConstSliceThreading, ConstTimeline, ConstCommands, OptionDefinitions )
        {
        }

        #endregion

        #region Enums

        /// <summary>
        /// Enum deintEnum
        /// </summary>
        public enum deintEnum
        {
            /// <summary>
            /// Deinterlace all frames
            /// </summary>
            [Description ( "Deinterlace all frames" )]
            all = 0,

            /// <summary>
            /// interlaced
            /// </summary>
            [Description ( "Only deinterlace frames marked as interlaced" )]
            interlaced = 1
        }

        /// <summary>
        /// Enum etypeEnum
        /// </summary>
        public enum etypeEnum
        {
            /// <summary>
            /// Weights trained to minimize absolute error
            /// </summary>
            [Description ( "Weights trained to minimize absolute error" )]
            MinimizeAbsoluteError = 0,

            /// <summary>
            /// abs
            /// </summary>
            [Description ( "Weights trained to minimize absolute error" )]
            abs = 0,

            /// <summary>
            /// Weights trained to minimize squared error
            /// </summary>
            [Description ( "Weights trained to minimize squared error" )]
            MinimizeSquaredError = 1,

            /// <summary>
            /// mse
            /// </summary>
            [Description ( "Weights trained to minimize squared error" )]
            mse = 1
        }

        /// <summary>
        /// Enum fieldEnum
        /// </summary>
        public enum fieldEnum
        {
            /// <summary>
            /// Use frame flags, both fields
            /// </summary>
            [Description ( "Use frame flags, both fields" )]
            FrameFlagsBothFields = -2,

            /// <summary>
            /// Use frame flags, single field
            /// </summary>
            [Description ( "Use frame flags, single field" )]
            FrameFlagsSingleField = -1,

            /// <summary>
            /// Use top field only
            /// </summary>
            [Description ( "Use top field only" )]
            TopFieldOnly = 0,

            /// <summary>
            /// Use bottom field only
            /// </summary>
            [Description ( "Use bottom field only" )]
            BottomFieldOnly = 1,

            /// <summary>
            /// Use both fields, top first
            /// </summary>
            [Description ( "Use both fields, top first" )]
            BothFieldsTopFirst = 2,

            /// <summary>
            /// Use both fields, bottom first
            /// </summary>
            [Description ( "Use both fields, bottom first" )]
            BothFieldsBottomFirst = 3
        }

        /// <summary>
        /// Enum nnsEnum
        /// </summary>
        public enum nnsEnum
        {
            /// <summary>
            /// The n16 value
            /// </summary>
            [Description ( "The n16 value" )]
            n16 = 0,

            /// <summary>
            /// The n32 value
            /// </summary>
            [Description ( "The n32 value" )]
            n32 = 1,

            /// <summary>
            /// The n64 value
            /// </summary>
            [Description ( "The n64 value" )]
            n64 = 2,

            /// <summary>
            /// The n128 value
            /// </summary>
            [Description ( "The n128 value" )]
            n128 = 3,

            /// <summary>
            /// The n256 value
            /// </summary>
            [Description ( "The n256 value" )]
            n256 = 4
        }

        /// <summary>
        /// Enum nsizeEnum
        /// </summary>
        public enum nsizeEnum
        {
            /// <summary>
            /// The s8x6 value
            /// </summary>
            [Description ( "The s8x6 value" )]
            s8x6 = 0,

            /// <summary>
            /// The s16x6 value
            /// </summary>
            [Description ( "The s16x6 value" )]
            s16x6 = 1,

            /// <summary>
            /// The s32x6 value
            /// </summary>
            [Description ( "The s32x6 value" )]
            s32x6 = 2,

            /// <summary>
            /// The s48x6 value
            /// </summary>
            [Description ( "The s48x6 value" )]
            s48x6 = 3,

            /// <summary>
            /// The s8x4 value
            /// </summary>
            [Description ( "The s8x4 value" )]
            s8x4 = 4,

            /// <summary>
            /// The s16x4 value
            /// </summary>
            [Description ( "The s16x4 value" )]
            s16x4 = 5,

            /// <summary>
            /// The s32x4 value
            /// </summary>
            [Description ( "The s32x4 value" )]
            s32x4 = 6
        }

        /// <summary>
        /// Enum pscrnEnum
        /// </summary>
        public enum pscrnEnum
        {
            /// <summary>
            /// The none value
            /// </summary>
            [Description ( "The none value" )]
            none = 0,

            /// <summary>
            /// The original value
            /// </summary>
            [Description ( "The original value" )]
            original = 1,

            /// <summary>
            /// The new value
            /// </summary>
            [Description ( "The new value" )]
            @new = 2,

            /// <summary>
            /// The new2 value
            /// </summary>
            [Description ( "The new2 value" )]
            new2 = 3,

            /// <summary>
            /// The new3 value
            /// </summary>
            [Description ( "The new3 value" )]
            new3 = 4
        }

        /// <summary>
        /// Enum qualEnum
        /// </summary>
        public enum qualEnum
        {
            /// <summary>
            /// The fast value
            /// </summary>
            [Description ( "The fast value" )]
            fast = 1,

            /// <summary>
            /// The slow value
            /// </summary>
            [Description ( "The slow value" )]
            slow = 2
        }

        #endregion

        #region Properties

        /// <summary>
        /// Get OptionDefinitions.
        /// </summary>
        public static OptionDefCollection OptionDefinitions
        {
            // This is get-only, so it can be assigned only from a static initializer or static
            // constructor of this class.
            get;
        }

        /// <summary>
        /// Gets or sets weights
        /// </summary>
        /// <value>The weights.</value>
        [Description ( "Set weights file" )]
        [DefaultValue ( null )]
        public string weights
        {
            get
            {
                // Returns whatever string is stored under "weights". The declared default is null,
                // so callers must accept null.
                return Options.String ["weights"];
            }

            set
            {
                // The key text must stay identical in get and set, or writes and reads go to
                // different entries.
                Options.String ["weights"] = value;
            }
        }

        /// <summary>
        /// Gets or sets deint
        /// </summary>
        /// <value>The deint.</value>
        [Description ( "Set which frames to deinterlace" )]
        [DefaultValue ( 0 )]
        public deintEnum? deint
        {
            get
            {
                // The cast from int? to deintEnum? keeps null as null and does no range check. A
                // stored 5 comes back as an undefined deintEnum value. The default 0 reads as all.
                return (deintEnum?)Options.Int ["deint"];
            }

            set
            {
                // Assigning null hands null to the indexer, not 0.
                Options.Int ["deint"] = (int?)value;
            }
        }

        /// <summary>
        /// Gets or sets field
        /// </summary>
        /// <value>The field.</value>
        [Description ( "Set mode of operation" )]
        [DefaultValue ( -1 )]
        public fieldEnum? @field
        {
            get
            {
                // The default -1 reads as FrameFlagsSingleField. Two members are negative, so the
                // stored int must keep its sign. Any int outside -2 to 3 still casts without
                // error.
                return (fieldEnum?)Options.Int ["field"];
            }

            set
            {
                Options.Int ["field"] = (int?)value;
            }
        }

        /// <summary>
        /// Gets or sets the planes.
        /// </summary>
        /// <value>The planes.</value>
        [Description ( "Set which planes to process" )]
        [DefaultValue ( 7 )]
        public int? planes
        {
            get
            {
                // A plain int with no enum, so nothing narrows or names the value. The declared
                // default is 7.
                return Options.Int ["planes"];
            }

            set
            {
                Options.Int ["planes"] = value;
            }
        }

        /// <summary>
        /// Gets or sets nsize
        /// </summary>
        /// <value>The nsize.</value>
        [Description ( "Set size of local neighborhood around each pixel, used by the predictor neural network" )]
        [DefaultValue ( 6 )]
        public nsizeEnum? nsize
        {
            get
            {
                // Member numbers are indexes, not sizes. The default 6 maps to s32x4, not to a
                // width of 6, and s8x4 is 4, not 8.
                return (nsizeEnum?)Options.Int ["nsize"];
            }

            set
            {
                Options.Int ["nsize"] = (int?)value;
            }
        }

        /// <summary>
        /// Gets or sets nns
        /// </summary>
        /// <value>The nns.</value>
        [Description ( "Set number of neurons in predictor neural network" )]
        [DefaultValue ( 1 )]
        public nnsEnum? nns
        {
            get
            {
                // The values are indexes 0 to 4. To get n64 store 2, not 64. The default 1 reads
                // as n32.
                return (nnsEnum?)Options.Int ["nns"];
            }

            set
            {
                Options.Int ["nns"] = (int?)value;
            }
        }

        /// <summary>
        /// Gets or sets qual
        /// </summary>
        /// <value>The qual.</value>
        [Description ( "Set quality" )]
        [DefaultValue ( 1 )]
        public qualEnum? qual
        {
            get
            {
                // qualEnum has no member for 0, so a stored 0 reads back as an undefined value.
                // The default 1 reads as fast and 2 as slow.
                return (qualEnum?)Options.Int ["qual"];
            }

            set
            {
                Options.Int ["qual"] = (int?)value;
            }
        }

        /// <summary>
        /// Gets or sets etype
        /// </summary>
        /// <value>The etype.</value>
        [Description ( "Set which set of weights to use in the predictor" )]
        [DefaultValue ( 0 )]
        public etypeEnum? etype
        {
            get
            {
                // abs and MinimizeAbsoluteError share 0, and mse and MinimizeSquaredError share 1.
                // The returned value equals both names of its pair, and ToString may give either
                // name.
                return (etypeEnum?)Options.Int ["etype"];
            }

            set
            {
                Options.Int ["etype"] = (int?)value;
            }
        }

        /// <summary>
        /// Gets or sets pscrn
        /// </summary>
        /// <value>The pscrn.</value>
        [Description ( "Set prescreening" )]
        [DefaultValue ( 2 )]
        public pscrnEnum? pscrn
        {
            get
            {
                // The default 2 reads as @new. The @ only escapes the C# keyword and is not part
                // of the name.
                return (pscrnEnum?)Options.Int ["pscrn"];
            }

            set
            {
                Options.Int ["pscrn"] = (int?)value;
            }
        }

        #endregion
    }
}
