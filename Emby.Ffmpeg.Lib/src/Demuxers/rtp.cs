/*
 * Defines the RTP input demuxer, which has no file extensions and six options: packet source
 * filtering, connection wait time, local address, accepted media types, reorder buffering and
 * protocol buffer size. The static constructor fills the definitions collection once, before any
 * instance exists, and the instance constructor passes it to DemuxerBase. Each property maps to
 * the Options entry with the same name. The two flag properties convert between a C# flags enum
 * and the stored flags string through FlagsConverter.
 */
namespace Emby.Ffmpeg.Lib.Demuxers
{
    using Common;
    using Model.Features.Muxers;
    using Model.Enums;
    using Model.Options.Collections;
    using Model.Options.Definitions;
    using System;
    using System.ComponentModel;
    
    
    [Serializable()]
    public sealed class rtp : DemuxerBase
    {
        private const AvOptionFlags ConstFlags1 = AvOptionFlags.Decoding;
        
        private const AvOptionFlags ConstFlags2 = (AvOptionFlags.Encoding | AvOptionFlags.Decoding);
        
        #pragma warning disable 709, 1591
        private const string ConstKey = "rtp";
        private const string ConstDescription = "RTP input";
        private static readonly string[] ConstExtensions = new string[] {};
        #pragma warning restore 709, 1591
        public rtp() : 
                base(ConstKey, ConstDescription, ConstExtensions, OptionDefinitions)
        {
        }
        
        static rtp()
        {
            OptionDefCollection result = new OptionDefCollection();
            // The single flag value filter_src has the same name as the filter_src member of
            // rtp_flagsEnum below.
            result.Add(new OptionDefFlags("rtp_flags", "set RTP flags", null, AvOptionFlags.Decoding, new FlagValueCollection {{"filter_src", "only receive packets from the negotiated peer IP", AvOptionFlags.Decoding}}));
            // By the description, the default of 10 means waiting ten seconds for incoming
            // connections.
            result.Add(new OptionDefDuration("listen_timeout", "set maximum timeout (in seconds) to wait for incoming connections", 10, AvOptionFlags.Decoding));
            result.Add(new OptionDefString("localaddr", "local address", null, AvOptionFlags.Decoding));
            result.Add(new OptionDefFlags("allowed_media_types", "set media types to accept from the server", null, AvOptionFlags.Decoding, new FlagValueCollection {{"video", "Video", AvOptionFlags.Decoding}, {"audio", "Audio", AvOptionFlags.Decoding}, {"data", "Data", AvOptionFlags.Decoding}, {"subtitle", "Subtitle", AvOptionFlags.Decoding}}));
            // Both integer options default to -1 and accept -1 up to int.MaxValue, so -1 is the
            // only negative value in range. Only buffer_size is marked for encoding as well as
            // decoding.
            result.Add(new OptionDefInt("reorder_queue_size", "set number of packets to buffer for handling of reordered packets", -1, AvOptionFlags.Decoding, -1, int.MaxValue));
            result.Add(new OptionDefInt("buffer_size", "Underlying protocol send/receive buffer size", -1, AvOptionFlags.Encoding | AvOptionFlags.Decoding, -1, int.MaxValue));

            OptionDefinitions = result;
        }
        
        public static OptionDefCollection OptionDefinitions { get; }
        
        [FlagsAttribute()]
        public enum rtp_flagsEnum
        {
            
           [Description("No flag is set")]
            none = 0,
            
            [Description("Only receive packets from the negotiated peer IP")]
            filter_src = 1,
        }
        
        [Description("Set RTP flags")]
        [DefaultValue(null)]
        public Nullable<rtp_flagsEnum> rtp_flags
        {
            // A read parses the stored flags string into rtp_flagsEnum, and a write turns the enum
            // back into a flags string, so the Options store holds only the string form.
            get { return FlagsConverter.ParseAsFlags<rtp_flagsEnum>(this.Options.Flags["rtp_flags"]); }
            set { this.Options.Flags["rtp_flags"] = FlagsConverter.ToFlagsString(value); }
        }

        [Description("Set maximum timeout (in seconds) to wait for incoming connections")]
        [DefaultValue(10)]
        public Nullable<TimeSpan> listen_timeout
        {
            get { return this.Options.Duration["listen_timeout"]; }
            set { this.Options.Duration["listen_timeout"] = value; }
        }

        [Description("Local address")]
        public string localaddr
        {
            get { return this.Options.String["localaddr"]; }
            set { this.Options.String["localaddr"] = value; }
        }

        [FlagsAttribute()]
        public enum allowed_media_typesEnum
        {

            [Description("No flag is set")]
            none = 0,

            [Description("Video")]
            video = 1,

            [Description("Audio")]
            audio = 2,

            [Description("Data")]
            data = 4,

            [Description("Subtitle")]
            subtitle = 8,
        }
        
        [Description("Set media types to accept from the server")]
        [DefaultValue(null)]
        public Nullable<allowed_media_typesEnum> allowed_media_types
        {
            // Uses the same string-to-enum round trip as rtp_flags, this time with
            // allowed_media_typesEnum.
            get { return FlagsConverter.ParseAsFlags<allowed_media_typesEnum>(this.Options.Flags["allowed_media_types"]); }
            set { this.Options.Flags["allowed_media_types"] = FlagsConverter.ToFlagsString(value); }
        }

        [Description("Set number of packets to buffer for handling of reordered packets")]
        [DefaultValue(-1)]
        public Nullable<int> reorder_queue_size
        {
            // Stored through the Int accessor, and the definition bounds it to the range -1
            // through int.MaxValue.
            get { return this.Options.Int["reorder_queue_size"]; }
            set { this.Options.Int["reorder_queue_size"] = value; }
        }

        [Description("Underlying protocol send/receive buffer size")]
        [DefaultValue(-1)]
        public Nullable<int> buffer_size
        {
            get { return this.Options.Int["buffer_size"]; }
            set { this.Options.Int["buffer_size"] = value; }
        }
    }
}
