/*
 * Describes the noformat video filter to the rest of the library: its key, description, pins,
 * capability flags and a single string option. The static constructor builds the option
 * definitions once, the instance constructor hands them to the base class, and the pix_fmts
 * property reads and writes that option through the inherited Options string indexer.
 */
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
    /// noformat, Class noformat.
    /// Implements the <see cref="Emby.Ffmpeg.Model.Features.Filters.VideoFilterBase" />.
    /// </summary>
    /// <seealso cref="Emby.Ffmpeg.Model.Features.Filters.VideoFilterBase" />
    [Serializable]
    public sealed class noformat : VideoFilterBase
    {
        #region Fields

        /// <summary>
        /// This is the same Video and Filtering flag combination that the pix_fmts definition
        /// spells out inline below.
        /// </summary>
        private const AvOptionFlags ConstFlags1 = AvOptionFlags.Video | AvOptionFlags.Filtering;
        private const string ConstKey = "noformat";
        private const string ConstDescription = "Force libavfilter not to use any of the specified pixel formats for the input to the next filter";

        /// <summary>
        /// There is one video input pin and one video output pin, and neither lists any color
        /// formats.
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
        /// Slice threading, timeline and runtime commands are all reported to the base class as
        /// unsupported.
        /// </summary>
        private const bool ConstSliceThreading = false;
        private const bool ConstTimeline = false;
        private const bool ConstCommands = false;

        #endregion

        #region Constructors

        /// <summary>
        /// Initializes static members of the <see cref="noformat"/> class.
        /// </summary>
        static noformat ()
        {
            // The static constructor runs before any instance is created, so OptionDefinitions is
            // already set when the instance constructor passes it to the base class.
            var def = new OptionDefCollection
            {
                new OptionDefString ( key: "pix_fmts", description: "A '|'-separated list of pixel formats", @default: null, flags: AvOptionFlags.Video | AvOptionFlags.Filtering )
            };

            // A get-only static auto-property can be assigned only here, in the static
            // constructor.
            OptionDefinitions = def;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="noformat"/> class.
        /// </summary>
        public noformat ()
            : base ( ConstKey, ConstDescription, ConstInputs, ConstOutputs, ConstSliceThreading, ConstTimeline, ConstCommands, OptionDefinitions )
        {
        }

        #endregion

        #region Properties

        /// <summary>
        /// Get OptionDefinitions.
        /// </summary>
        public static OptionDefCollection OptionDefinitions
        {
            get;
        }

        /// <summary>
        /// Gets or sets PixFmts
        /// </summary>
        /// <value>The PixFmts.</value>
        [Description ( "A '|'-separated list of pixel formats" )]
        public string pix_fmts
        {
            get
            {
                // The key must match the definition key "pix_fmts" above, whose default is null.
                return Options.String ["pix_fmts"];
            }

            set
            {
                Options.String ["pix_fmts"] = value;
            }
        }

        #endregion
    }
}
