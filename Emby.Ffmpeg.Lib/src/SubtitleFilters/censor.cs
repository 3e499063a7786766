/*
 * Describes a subtitle filter keyed "censor" that reads and writes ASS subtitles on one default
 * pin each way and has five options: a censoring mode, a word list, a word-list file, a separator
 * and a replacement character. The static constructor builds the shared OptionDefCollection once.
 * C# runs it before the first instance is created, so the instance constructor can hand the
 * finished OptionDefinitions to SubtitleFilterBase along with the key, pins and capability
 * switches. Each typed property reads and writes the inherited Options store under the same key
 * constant used by its matching definition, which is what ties the two together.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;

using Emby.Ffmpeg.Model.Features.Filters;
using Emby.Ffmpeg.Model.Enums;

using Emby.Ffmpeg.Model.Features.Encoders;
using Emby.Ffmpeg.Model.Features.Filters;
using Emby.Ffmpeg.Model.Features.Protocols;

using Emby.Ffmpeg.Model.Interfaces;

using Emby.Ffmpeg.Model.Features.Filters.Pins;
using Emby.Ffmpeg.Model.Options.Collections;
using Emby.Ffmpeg.Model.Options.Definitions;
using Emby.Ffmpeg.Model.Options.Indexers;


using Emby.Ffmpeg.Model.Features;

using Emby.Media.Model.Enums;
using Emby.Media.Model.Types;

namespace Emby.Ffmpeg.Lib.SubtitleFilters
{
    [Serializable]
    public sealed class censor : SubtitleFilterBase
    {
        /// <summary>
        /// Every definition in the static constructor carries these flags, marking it as a
        /// filtering option for subtitles.
        /// </summary>
        private const AvOptionFlags ConstFlags1 = AvOptionFlags.Filtering | AvOptionFlags.Subtitles;

        private const string ConstKey = "censor";
        private const string ConstDescription = "Censor words in subtitle text";

        /// <summary>
        /// Input and output both list ASS as their only format, so no other subtitle format is
        /// accepted or produced.
        /// </summary>
        private static readonly InputPin[] ConstInputs =
            {
                new SubtitleInputPin("default", 0, new[]
                {
                    SubtitleFormats.Ass
                })
            };

        private static readonly OutputPin[] ConstOutputs =
            {
                new SubtitleOutputPin("default", 0, new[]
                {
                    SubtitleFormats.Ass
                })
            };

        /// <summary>
        /// All three switches are off, so slice threading, timeline support and runtime commands
        /// are not advertised to the base.
        /// </summary>
        private const bool ConstSliceThreading = false;
        private const bool ConstTimeline = false;
        private const bool ConstCommands = false;

        public censor() : base(
            ConstKey,
            ConstDescription,
            ConstInputs,
            ConstOutputs,
            ConstSliceThreading,
            ConstTimeline,
            ConstCommands,
            OptionDefinitions)
        {
        }

        /// <summary>
        /// Getter-only and assigned just once, in the static constructor, so every instance shares
        /// the same collection.
        /// </summary>
        public static OptionDefCollection OptionDefinitions { get; }

        private const string ConstMode = "mode";

        /// <summary>
        /// The numeric values must stay equal to the EnumValueCollection entries below, because the
        /// mode property converts by plain integer casts.
        /// </summary>
        public enum modeEnum
        {
            [Description("Censor inner chars")]
            keep_first_last = 0,
            [Description("Censor all but first char")]
            keep_first = 1,
            [Description("Censor all chars")]
            all = 2
        };

        [Description("Set censoring mode")]
        [DefaultValue(0)]
        public modeEnum? mode
        {
            // A null stored int yields a null mode. The cast checks no range, so an integer such
            // as 5 would come back as an unnamed modeEnum value.
            get => (modeEnum?)Options.Int[ConstMode];
            set => Options.Int[ConstMode] = (int?)value;
        }

        private const string ConstWords = "words";

        [Description("List of words to censor")]
        public string words
        {
            get => Options.String[ConstWords];
            set => Options.String[ConstWords] = value;
        }

        private const string ConstWordsFile = "words_file";

        [Description("Path to word list file")]
        public string words_file
        {
            get => Options.String[ConstWordsFile];
            set => Options.String[ConstWordsFile] = value;
        }

        private const string ConstSeparator = "separator";

        [Description("Word separator")]
        [DefaultValue(null)]
        public string separator
        {
            get => Options.String[ConstSeparator];
            set => Options.String[ConstSeparator] = value;
        }

        private const string ConstCensorChar = "censor_char";

        [Description("Replacement character")]
        [DefaultValue(null)]
        public string censor_char
        {
            get => Options.String[ConstCensorChar];
            set => Options.String[ConstCensorChar] = value;
        }

        static censor()
        {
            var ret = new OptionDefCollection();

            // The default 0 (keep_first_last) and the bounds 0 and 2 cover exactly the three named
            // values. The DefaultValue(0) attribute on the property is a separate literal and has
            // to be kept equal by hand.
            ret.Add(new OptionDefEnum(ConstMode
                , "set censoring mode"
                , 0
                , ConstFlags1
                , 0
                , 2
                , null
                , new EnumValueCollection
                {
                    { 0 , "keep_first_last", "censor inner chars", ConstFlags1 },
                    { 1 , "keep_first", "censor all but first char", ConstFlags1 },
                    { 2 , "all", "censor all chars", ConstFlags1 }
                }));

            ret.Add(new OptionDefString(ConstWords
                , "list of words to censor"
                , null
                , ConstFlags1));

            ret.Add(new OptionDefString(ConstWordsFile
                , "path to word list file"
                , null
                , ConstFlags1));

            ret.Add(new OptionDefString(ConstSeparator
                , "word separator"
                , null
                , ConstFlags1));

            ret.Add(new OptionDefString(ConstCensorChar
                , "replacement character"
                , null
                , ConstFlags1));

            // Assigned only after all five definitions are added, so the instance constructor
            // never receives a half-filled collection.
            OptionDefinitions = ret;
        }
    }
}
