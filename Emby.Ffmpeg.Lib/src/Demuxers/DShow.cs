/*
 * Describes the DirectShow capture demuxer to the option layer by pairing a static table of option
 * definitions with typed properties over the same names. The constructor hands the key, the
 * description, an empty extension list and the shared table to DemuxerBase. Each property then
 * reads and writes its value through the Options indexer that matches its type: ImageSize, PixFmt,
 * String, Int or Bool. A property's string key must equal the name of its definition because both
 * refer to one option, so a rename has to change the table entry and the property key together.
 * Every definition carries the same decoding flag, so these are all input-side options.
 */
using Emby.Ffmpeg.Model.Enums;
using Emby.Ffmpeg.Model.Features.Muxers;
using Emby.Ffmpeg.Model.Options;
using Emby.Ffmpeg.Model.Options.Collections;
using Emby.Ffmpeg.Model.Options.Definitions;
using Emby.Media.Model.Enums;

using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;

namespace Emby.Ffmpeg.Lib.Demuxers
{
    /// <summary>
    /// dshow (DirectShow capture)
    /// </summary>
    [Serializable]
    public sealed class dshow : DemuxerBase
    {
        #region Const/Static
        
        /// <summary>
        /// One flag value shared by every definition in the table below, marking each option as
        /// applying when decoding, that is, when this format is read.
        /// </summary>
        private const AvOptionFlags ConstFlags1 = AvOptionFlags.Decoding;

        /// <summary>
        /// Key handed to DemuxerBase; it is the same text as the class name.
        /// </summary>
        private const string ConstKey = @"dshow";
        private const string ConstDescription = @"DirectShow capture";
        
        /// <summary>
        /// Empty, so the base constructor receives no file extension for this demuxer.
        /// </summary>
        private static readonly string[] ConstExtensions = new string[] { };
        
        /// <summary>
        /// The table is built once and shared by all instances because the property is static. For
        /// OptionDefInt, the two arguments after the flag are the minimum and the maximum. So
        /// sample_size accepts 0 to 16, the crossbar pin numbers accept -1 upward with -1 as their
        /// default, and the other integers start at 0. OptionDefBool takes its default both as a
        /// bool and as text, as in false and "False". Definitions given null as their default, such
        /// as video_size, framerate and audio_buffer_size, carry no preset value.
        /// </summary>
        public static OptionDefCollection OptionDefinitions { get; } = new OptionDefCollection
        {
            new OptionDefImageSize("video_size", @"set video size given a string such as 640x480 or hd720.", null, ConstFlags1),
            new OptionDefPixFmt("pixel_format", @"set video pixel format", null, ConstFlags1),
            new OptionDefString("framerate", @"set video frame rate", null, ConstFlags1),
            new OptionDefInt("sample_rate", @"set audio sample rate", 0, ConstFlags1, 0, int.MaxValue),
            new OptionDefInt("sample_size", @"set audio sample size", 0, ConstFlags1, 0, 16),
            new OptionDefInt("channels", @"set number of audio channels, such as 1 or 2", 0, ConstFlags1, 0, int.MaxValue),
            new OptionDefInt("audio_buffer_size", @"set audio device buffer latency size in milliseconds", null, ConstFlags1, 0, int.MaxValue),
            new OptionDefBool("list_devices", @"list available devices", false, "False", ConstFlags1),
            new OptionDefBool("list_options", @"list available options for specified device", false, "False", ConstFlags1),
            new OptionDefInt("video_device_number", @"set video device number for devices with same name (starts at 0)", 0, ConstFlags1, 0, int.MaxValue),
            new OptionDefInt("audio_device_number", @"set audio device number for devices with same name (starts at 0)", 0, ConstFlags1, 0, int.MaxValue),
            new OptionDefInt("crossbar_video_input_pin_number", @"set video input pin number for crossbar device", -1, ConstFlags1, -1, int.MaxValue),
            new OptionDefInt("crossbar_audio_input_pin_number", @"set audio input pin number for crossbar device", -1, ConstFlags1, -1, int.MaxValue),
            new OptionDefBool("show_video_device_dialog", @"display property dialog for video capture device", false, "False", ConstFlags1),
            new OptionDefBool("show_audio_device_dialog", @"display property dialog for audio capture device", false, "False", ConstFlags1),
            new OptionDefBool("show_video_crossbar_connection_dialog", @"display property dialog for crossbar connecting pins filter on video device", false, "False", ConstFlags1),
            new OptionDefBool("show_audio_crossbar_connection_dialog", @"display property dialog for crossbar connecting pins filter on audio device", false, "False", ConstFlags1),
            new OptionDefBool("show_analog_tv_tuner_dialog", @"display property dialog for analog tuner filter", false, "False", ConstFlags1),
            new OptionDefBool("show_analog_tv_tuner_audio_dialog", @"display property dialog for analog tuner audio filter", false, "False", ConstFlags1),
            new OptionDefString("audio_device_load", @"load audio capture filter device (and properties) from file", null, ConstFlags1),
            new OptionDefString("audio_device_save", @"save audio capture filter device (and properties) to file", null, ConstFlags1),
            new OptionDefString("video_device_load", @"load video capture filter device (and properties) from file", null, ConstFlags1),
            new OptionDefString("video_device_save", @"save video capture filter device (and properties) to file", null, ConstFlags1),
            new OptionDefBool("use_video_device_timestamps", @"use device instead of wallclock timestamps for video frames", true, "True", ConstFlags1),
        };
                
        #endregion

        #region Constructors

        /// <summary>
        /// Takes no arguments; everything the base needs comes from the constants and the shared
        /// static table, so every instance describes the same option set.
        /// </summary>
        public dshow() : base(ConstKey, ConstDescription, ConstExtensions, OptionDefinitions)
        {

        }

        #endregion

        #region Properties

        #region Get/Set Options
        /// <summary>
        /// Nullable Size stored in the ImageSize collection; the definition's default is null, and
        /// this property has no DefaultValue attribute.
        /// </summary>
        [Description(@"Set video size given a string such as 640x480 or hd720.")]
        public Size? video_size
        {
            get => Options.ImageSize["video_size"];
            set => Options.ImageSize["video_size"] = value;
        }

        /// <summary>
        /// Uses the PixFmt collection, which is typed by ColorFormats rather than by a pixel format
        /// name string.
        /// </summary>
        [Description(@"Set video pixel format")]
        public ColorFormats? pixel_format
        {
            get => Options.PixFmt["pixel_format"];
            set => Options.PixFmt["pixel_format"] = value;
        }

        /// <summary>
        /// Kept as free text in the String collection; nothing here parses or checks the rate
        /// value.
        /// </summary>
        [Description(@"Set video frame rate")]
        public string framerate
        {
            get => Options.String["framerate"];
            set => Options.String["framerate"] = value;
        }

        /// <summary>
        /// The DefaultValue of 0 mirrors the definition's default; the definition's range is 0 to
        /// int.MaxValue.
        /// </summary>
        [Description(@"Set audio sample rate")]
        [DefaultValue(0)]
        public int? sample_rate
        {
            get => Options.Int["sample_rate"];
            set => Options.Int["sample_rate"] = value;
        }

        /// <summary>
        /// Unlike the other audio integers, the definition caps this one at 16.
        /// </summary>
        [Description(@"Set audio sample size")]
        [DefaultValue(0)]
        public int? sample_size
        {
            get => Options.Int["sample_size"];
            set => Options.Int["sample_size"] = value;
        }

        /// <summary>
        /// Default is 0 here and in the definition; the help text gives 1 and 2 as example values.
        /// </summary>
        [Description(@"Set number of audio channels, such as 1 or 2")]
        [DefaultValue(0)]
        public int? channels
        {
            get => Options.Int["channels"];
            set => Options.Int["channels"] = value;
        }

        /// <summary>
        /// Has no DefaultValue attribute because the definition's default is null, not 0; its range
        /// is 0 to int.MaxValue.
        /// </summary>
        [Description(@"Set audio device buffer latency size in milliseconds")]
        public int? audio_buffer_size
        {
            get => Options.Int["audio_buffer_size"];
            set => Options.Int["audio_buffer_size"] = value;
        }

        /// <summary>
        /// list_devices and list_options are bools that default to false in both the attribute and
        /// the definition.
        /// </summary>
        [Description(@"List available devices")]
        [DefaultValue(false)]
        public bool? list_devices
        {
            get => Options.Bool["list_devices"];
            set => Options.Bool["list_devices"] = value;
        }

        [Description(@"List available options for specified device")]
        [DefaultValue(false)]
        public bool? list_options
        {
            get => Options.Bool["list_options"];
            set => Options.Bool["list_options"] = value;
        }

        /// <summary>
        /// Zero-based index that picks one of several devices sharing a name; audio_device_number
        /// follows the same rule.
        /// </summary>
        [Description(@"Set video device number for devices with same name (starts at 0)")]
        [DefaultValue(0)]
        public int? video_device_number
        {
            get => Options.Int["video_device_number"];
            set => Options.Int["video_device_number"] = value;
        }

        [Description(@"Set audio device number for devices with same name (starts at 0)")]
        [DefaultValue(0)]
        public int? audio_device_number
        {
            get => Options.Int["audio_device_number"];
            set => Options.Int["audio_device_number"] = value;
        }

        /// <summary>
        /// Default and minimum are both -1, and the two crossbar pin numbers are the only integers
        /// here that allow a negative value.
        /// </summary>
        [Description(@"Set video input pin number for crossbar device")]
        [DefaultValue(-1)]
        public int? crossbar_video_input_pin_number
        {
            get => Options.Int["crossbar_video_input_pin_number"];
            set => Options.Int["crossbar_video_input_pin_number"] = value;
        }

        [Description(@"Set audio input pin number for crossbar device")]
        [DefaultValue(-1)]
        public int? crossbar_audio_input_pin_number
        {
            get => Options.Int["crossbar_audio_input_pin_number"];
            set => Options.Int["crossbar_audio_input_pin_number"] = value;
        }
        /// <summary>
        /// This flag and the five dialog flags after it all default to false in both the attribute
        /// and the definition.
        /// </summary>
        [Description(@"Display property dialog for video capture device")]
        [DefaultValue(false)]
        public bool? show_video_device_dialog
        {
            get => Options.Bool["show_video_device_dialog"];
            set => Options.Bool["show_video_device_dialog"] = value;
        }

        [Description(@"Display property dialog for audio capture device")]
        [DefaultValue(false)]
        public bool? show_audio_device_dialog
        {
            get => Options.Bool["show_audio_device_dialog"];
            set => Options.Bool["show_audio_device_dialog"] = value;
        }

        [Description(@"Display property dialog for crossbar connecting pins filter on video device")]
        [DefaultValue(false)]
        public bool? show_video_crossbar_connection_dialog
        {
            get => Options.Bool["show_video_crossbar_connection_dialog"];
            set => Options.Bool["show_video_crossbar_connection_dialog"] = value;
        }

        [Description(@"Display property dialog for crossbar connecting pins filter on audio device")]
        [DefaultValue(false)]
        public bool? show_audio_crossbar_connection_dialog
        {
            get => Options.Bool["show_audio_crossbar_connection_dialog"];
            set => Options.Bool["show_audio_crossbar_connection_dialog"] = value;
        }

        [Description(@"Display property dialog for analog tuner filter")]
        [DefaultValue(false)]
        public bool? show_analog_tv_tuner_dialog
        {
            get => Options.Bool["show_analog_tv_tuner_dialog"];
            set => Options.Bool["show_analog_tv_tuner_dialog"] = value;
        }

        [Description(@"Display property dialog for analog tuner audio filter")]
        [DefaultValue(false)]
        public bool? show_analog_tv_tuner_audio_dialog
        {
            get => Options.Bool["show_analog_tv_tuner_audio_dialog"];
            set => Options.Bool["show_analog_tv_tuner_audio_dialog"] = value;
        }

        /// <summary>
        /// The four load and save options for audio and video are plain strings with a null default
        /// and no DefaultValue attribute; their help text describes a file to load from or save to.
        /// </summary>
        [Description(@"Load audio capture filter device (and properties) from file")]
        public string audio_device_load
        {
            get => Options.String["audio_device_load"];
            set => Options.String["audio_device_load"] = value;
        }

        [Description(@"Save audio capture filter device (and properties) to file")]
        public string audio_device_save
        {
            get => Options.String["audio_device_save"];
            set => Options.String["audio_device_save"] = value;
        }

        [Description(@"Load video capture filter device (and properties) from file")]
        public string video_device_load
        {
            get => Options.String["video_device_load"];
            set => Options.String["video_device_load"] = value;
        }

        [Description(@"Save video capture filter device (and properties) to file")]
        public string video_device_save
        {
            get => Options.String["video_device_save"];
            set => Options.String["video_device_save"] = value;
        }

        /// <summary>
        /// The only bool in the table whose default is true, given as true and "True" in the
        /// definition and mirrored by the attribute.
        /// </summary>
        [Description(@"Use device instead of wallclock timestamps for video frames")]
        [DefaultValue(true)]
        public bool? use_video_device_timestamps
        {
            get => Options.Bool["use_video_device_timestamps"];
            set => Options.Bool["use_video_device_timestamps"] = value;
        }

        #endregion

        #endregion
    }
}
