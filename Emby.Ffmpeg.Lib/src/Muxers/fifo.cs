/*
 * Describes the "fifo" pseudo-muxer and its eleven settable options. Each typed property reads and
 * writes the inherited Options store through the indexer for its value kind (String, Int, Bool or
 * Duration), using a literal key equal to the property name. The static OptionDefinitions
 * collection lists the same keys through nameof, with descriptions, defaults, minimums and flags,
 * and the constructor hands that one shared collection to MuxerBase. Renaming a property changes
 * its definition key through nameof but not the string literal in its accessors, so both must be
 * edited together.
 */
using Emby.Ffmpeg.Model.Enums;
using Emby.Ffmpeg.Model.Features.Muxers;
using Emby.Ffmpeg.Model.Options.Collections;
using Emby.Ffmpeg.Model.Options.Definitions;
using System;
using System.ComponentModel;
namespace Emby.Ffmpeg.Lib.Muxers
{
    /// <summary>
    ///     fifo.cs
    /// </summary>
    [Serializable]
    public sealed class fifo : MuxerBase
    {
        /// <summary>
        ///     fifo
        /// </summary>
        public fifo()
            : base (
                key: ConstKey, description:ConstDescription, extensions:ConstExtensions, mimeType:ConstMimeType,
                videoCodec: ConstVideoCodec, audioCodec: ConstAudioCodec, subtitleCodec: ConstSubtitleCodec,
                optionDefinitions: OptionDefinitions)
        { }


        /// <summary>
        ///     Target muxer
        /// </summary>
        [Description("Target muxer")]
        public string fifo_format { get => Options.String["fifo_format"]; set => Options.String["fifo_format"] = value; }

        /// <summary>
        ///     Size of fifo queue
        /// </summary>
        [Description("Size of fifo queue")]
        [DefaultValue(60)]
        public int? queue_size { get => Options.Int["queue_size"]; set => Options.Int["queue_size"] = value; }

        /// <summary>
        ///     Options to be passed to underlying muxer
        /// </summary>
        [Description("Options to be passed to underlying muxer")]
        public string format_opts { get => Options.String["format_opts"]; set => Options.String["format_opts"] = value; }

        /// <summary>
        ///     Drop packets on fifo queue overflow not to block encoder
        /// </summary>
        [Description("Drop packets on fifo queue overflow not to block encoder")]
        [DefaultValue(false)]
        public bool? drop_pkts_on_overflow { get => Options.Bool["drop_pkts_on_overflow"]; set => Options.Bool["drop_pkts_on_overflow"] = value; }

        /// <summary>
        ///     Wait for keyframe when restarting output
        /// </summary>
        [Description("Wait for keyframe when restarting output")]
        [DefaultValue(false)]
        public bool? restart_with_keyframe { get => Options.Bool["restart_with_keyframe"]; set => Options.Bool["restart_with_keyframe"] = value; }

        /// <summary>
        ///     Attempt recovery in case of failure
        /// </summary>
        [Description("Attempt recovery in case of failure")]
        [DefaultValue(false)]
        public bool? attempt_recovery { get => Options.Bool["attempt_recovery"]; set => Options.Bool["attempt_recovery"] = value; }

        /// <summary>
        ///     Maximal number of recovery attempts
        /// </summary>
        [Description("Maximal number of recovery attempts")]
        [DefaultValue(0)]
        public int? max_recovery_attempts { get => Options.Int["max_recovery_attempts"]; set => Options.Int["max_recovery_attempts"] = value; }

        /// <summary>
        ///     Waiting time between recovery attempts
        /// </summary>
        [Description("Waiting time between recovery attempts")]
        [DefaultValue(5)]
        public TimeSpan? recovery_wait_time { get => Options.Duration["recovery_wait_time"]; set => Options.Duration["recovery_wait_time"] = value; }

        /// <summary>
        ///     Use stream time instead of real time while waiting for recovery
        /// </summary>
        [Description("Use stream time instead of real time while waiting for recovery")]
        [DefaultValue(false)]
        public bool? recovery_wait_streamtime { get => Options.Bool["recovery_wait_streamtime"]; set => Options.Bool["recovery_wait_streamtime"] = value; }

        /// <summary>
        ///     Attempt recovery regardless of type of the error
        /// </summary>
        [Description("Attempt recovery regardless of type of the error")]
        [DefaultValue(false)]
        public bool? recover_any_error { get => Options.Bool["recover_any_error"]; set => Options.Bool["recover_any_error"] = value; }

        /// <summary>
        ///     Delay fifo output
        /// </summary>
        [Description("Delay fifo output")]
        [DefaultValue(0)]
        public TimeSpan? timeshift { get => Options.Duration["timeshift"]; set => Options.Duration["timeshift"] = value; }


        // ReSharper disable FieldCanBeMadeReadOnly.Local
        private const AvOptionFlags ConstFlags1 = AvOptionFlags.Encoding;
        /// <summary>
        /// The key is passed to MuxerBase as this muxer's name. ConstFlags1, declared just above,
        /// marks every one of the eleven option definitions as Encoding.
        /// </summary>
        private const string ConstKey = "fifo";
        /// <summary>
        /// This description is passed unchanged to the base constructor. The option descriptions in
        /// the collection below are separate strings that repeat the Description attributes on the
        /// properties.
        /// </summary>
        private const string ConstDescription = "FIFO queue pseudo-muxer";
        /// <summary>
        /// An empty extension list and a null MIME type leave the pseudo-muxer without any file
        /// type of its own.
        /// </summary>
        private static readonly string[] ConstExtensions = {};
        private const string ConstMimeType = null;
        /// <summary>
        /// These three fields have no initializer, so they hold null and the pseudo-muxer declares
        /// no video, audio or subtitle codec; the fifo_format option is the setting described as
        /// naming the target muxer.
        /// </summary>
        private static readonly Media.Model.Enums.VideoMediaTypes? ConstVideoCodec;
        private static readonly Media.Model.Enums.AudioMediaTypes? ConstAudioCodec;
        /// <summary>
        /// The definitions below carry the bounds and defaults. queue_size defaults to 60 with a
        /// declared minimum of 1, and max_recovery_attempts defaults to 0 with a minimum of 0; the
        /// two string options have no default. Both duration options take plain numbers as
        /// defaults: 5 for recovery_wait_time and 0 for timeshift. The DefaultValue attributes on
        /// the properties repeat these same numbers, so when a default changes, update both places
        /// together.
        /// </summary>
        private static readonly Media.Model.Enums.SubtitleMediaTypes? ConstSubtitleCodec;
        // ReSharper restore FieldCanBeMadeReadOnly.Local


        public static OptionDefCollection OptionDefinitions { get; } = new OptionDefCollection
		{
		    new OptionDefString(key: nameof(fifo_format), description:"Target muxer", flags: ConstFlags1),
		    new OptionDefInt(key: nameof(queue_size), description:"Size of fifo queue", defaultValue: 60, flags: ConstFlags1, min: 1),
		    new OptionDefString(key: nameof(format_opts), description:"Options to be passed to underlying muxer", flags: ConstFlags1),
		    new OptionDefBool(key: nameof(drop_pkts_on_overflow), description:"Drop packets on fifo queue overflow not to block encoder", defaultValue: false, defaultValueText:"False", flags: ConstFlags1),
		    new OptionDefBool(key: nameof(restart_with_keyframe), description:"Wait for keyframe when restarting output", defaultValue: false, defaultValueText:"False", flags: ConstFlags1),
		    new OptionDefBool(key: nameof(attempt_recovery), description:"Attempt recovery in case of failure", defaultValue: false, defaultValueText:"False", flags: ConstFlags1),
		    new OptionDefInt(key: nameof(max_recovery_attempts), description:"Maximal number of recovery attempts", defaultValue: 0, flags: ConstFlags1, min: 0),
		    new OptionDefDuration(key: nameof(recovery_wait_time), description:"Waiting time between recovery attempts", defaultValue: 5, flags: ConstFlags1),
		    new OptionDefBool(key: nameof(recovery_wait_streamtime), description:"Use stream time instead of real time while waiting for recovery", defaultValue: false, defaultValueText:"False", flags: ConstFlags1),
		    new OptionDefBool(key: nameof(recover_any_error), description:"Attempt recovery regardless of type of the error", defaultValue: false, defaultValueText:"False", flags: ConstFlags1),
		    new OptionDefDuration(key: nameof(timeshift), description:"Delay fifo output", defaultValue: 0, flags: ConstFlags1),
        };


    }
}
