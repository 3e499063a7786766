/*
 * Pulls MPEG-2 video properties and caption signalling out of raw elementary-stream bytes. Parse
 * splits incoming bytes into units at each 00 00 01 start code and passes every finished unit to
 * ProcessUnit, which dispatches on the first byte. A sequence header only stores base width,
 * height, aspect code, frame-rate pair and bit rate in fields. The following sequence extension
 * combines them with its extension bits, fills the shared VideoStreamMpeg2 and raises
 * VideoInfoParsed, so the header must come first. User-data units feed the A/53 caption parser,
 * and picture coding extensions set the interlace flag.
 */
using System;
using Emby.Media.Common.Extensions;
using Emby.Media.Model.Streams;
using Emby.TV.Dtv.Model.Packets;
using Emby.TV.TsProcessor.Decoding.Video.Common;
using Emby.TV.TsProcessor.Decoding.Video.MP2Video.Model;

namespace Emby.TV.TsProcessor.Decoding.Video.MP2Video
{
    public class MP2VideoParser : IVideoParser
    {
        #region Private Fields

        /// <summary>
        /// Holds the unit being collected: its start code value byte followed by the payload, with
        /// 00 00 03 emulation bytes already dropped. It survives between Parse calls and is emptied
        /// only at a start code or by Reset.
        /// </summary>
        private readonly ByteBuffer buffer;

        /// <summary>
        /// The single instance that every parse step writes into, and the object passed with each
        /// VideoInfoParsed event.
        /// </summary>
        private readonly VideoStreamMpeg2 videoStreamInfo;

        /// <summary>
        /// The base fields are written by ParseSequence and read only by ParseSequenceExtension.
        /// They stay zero until a sequence header of at least seven bytes has been seen.
        /// </summary>
        private int bit_rate_base;
        private int width_base;
        private int height_base;
        private int framerate_num_base;
        private int framerate_den_base;
        private int aspect_ratio_information;

        /// <summary>
        /// Set after the first picture coding extension following a sequence extension, so later
        /// picture coding extensions are ignored until the next sequence extension clears it.
        /// </summary>
        private bool skipPictureCodingExtension;

        // arbitrary lumpy extrapolation of Mpeg2 frame rates from FFMPEG
        private static readonly (int FrameRateNum, int FrameRateDen)[] FfMpeg12FrameRateTab =
        {
            (0, 0), (24000, 1001), (24, 1), (25, 1), (30000, 1001),
            (30, 1), (50, 1), (60000, 1001), (60, 1), (15, 1),
            (5, 1), (10, 1), (12, 1), (15, 1), (0, 0),
        };

        #endregion

        public MP2VideoParser()
        {
            this.buffer = new ByteBuffer();
            this.videoStreamInfo = new VideoStreamMpeg2();
        }

        #region IVideoParser IMPLEMENTATION

        public event EventHandler<VideoStream> VideoInfoParsed;
        public event EventHandler<EmbeddedClosedCaptionsDetectedEventArgs> EmbeddedClosedCaptionsDetected;

        public VideoStream VideoStreamInfo
        {
            get { return this.videoStreamInfo; }
        }

        /// <summary>
        /// Reads the start code value from the first byte of a unit. Every value from 0x01 to 0xAF
        /// is collapsed to SEQ_END_CODE, and any other byte is cast straight to the enum. The span
        /// must not be empty, or the indexer throws.
        /// </summary>
        public static Mp2StartCode GetStartCode(ReadOnlySpan<byte> data)
        {
            if (data[0] >= 0x01 && data[0] <= 0xAF)
            {
                return Mp2StartCode.SEQ_END_CODE;
            }

            return (Mp2StartCode)data[0];
        }

        /// <summary>
        /// Scans size bytes of data. Unit boundaries are found only when all three bytes of 00 00
        /// 01 lie inside this call's data. Returns false as soon as a unit fails to parse; bytes
        /// after that point are not consumed.
        /// </summary>
        public bool Parse(byte[] data, int size)
        {
            for (int i = 0; i < size; i++)
            {
                byte v = data[i];

                // start code detected
                if (v == 0 && size > (i + 2) && data[i + 1] == 0 && data[i + 2] == 1)
                {
                    // At a start code, the bytes gathered since the previous start code make up
                    // one complete unit, so it is processed before the buffer is reused.
                    if (buffer.Length > 0)
                    {
                        Span<byte> unit = buffer.GetSpan();
                        if (!this.ProcessUnit(unit))
                        {
                            return false;
                        }
                    }

                    this.buffer.Clear();

                    // Together with the loop's i++ this steps past the 00 00 01. The next byte,
                    // the start code value, therefore becomes buffer[0], which is where
                    // GetStartCode looks for it.
                    i += 2;
                }
                else
                {
                    // 0x000003 can be inserted in cases where the previous two bytes are 0x0000.
                    // Therefore, if a 0x000003 is detected, we skip the third byte of the three.
                    if (v != 3 || i < 2 || data[i - 1] != 0 || data[i - 2] != 0)
                    {
                        // Example: input 00 00 03 01 with no start code yields buffer bytes 00 00
                        // 01, because the 03 at index 2 follows two zeros in data. The check looks
                        // only at this call's array, so a 03 in the first two positions is always
                        // kept.
                        this.buffer.Add(v);
                    }
                }
            }

            // The trailing bytes after the last start code are processed as a unit now. They are
            // not cleared, so the next Parse call appends to them and the longer unit is processed
            // again later.
            if (buffer.Length > 0)
            {
                Span<byte> unit = buffer.GetSpan();
                return this.ProcessUnit(unit);
            }

            return true;
        }

        /// <summary>
        /// PreCheck a packet to see if it contains the beginning of a sequence header.
        /// This is a performance optimisation when we are trying to find the first
        /// sequence header to figure out the video properties.
        /// </summary>
        /// <param name="tsPacket">A packet with the payload unit start indicator set.</param>
        /// <returns>True if the payload begins with a sequence header start code.</returns>
        public bool CheckPacketForIdr(TsPacket tsPacket)
        {
            // Only a payload that starts a new unit can hold a start code at offset zero, so any
            // other packet is rejected with an exception rather than false.
            if (!tsPacket.PayloadUnitStartIndicator)
            {
                throw new InvalidOperationException("PreCheckPacket: Packet must have PUSI");
            }

            var sp = tsPacket.PayloadSpan;

            // A 3-byte 00 00 01 or 4-byte 00 00 00 01 prefix is removed, so the next byte can be
            // read as the start code value. A payload with neither prefix is tested from its first
            // byte.
            if (sp.Length > 2 && sp[0] == 0 && sp[1] == 0 && sp[2] == 1)
            {
                sp = sp.Slice(3);
            }
            else if (sp.Length > 3 && sp[0] == 0 && sp[1] == 0 && sp[2] == 0 && sp[3] == 1)
            {
                sp = sp.Slice(4);
            }

            // At least two bytes must remain after the prefix, otherwise the packet is reported as
            // not starting a sequence header.
            if (sp.Length < 2)
            {
                return false;
            }

            if (GetStartCode(sp) == Mp2StartCode.SEQ_START_CODE)
            {
                return true;
            }

            return false;
        }

        #endregion

        #region ProcessUnit

        /// <summary>
        /// Only discards the partially collected unit. Base fields, the skip flag and the
        /// accumulated stream info all persist.
        /// </summary>
        public void Reset()
        {
            this.buffer.Clear();
        }

        /// <summary>
        /// Returns false only when a sequence header, sequence extension or picture coding
        /// extension parser catches an exception. Unit types without a case, and too-short
        /// extensions, are silently accepted.
        /// </summary>
        private bool ProcessUnit(ReadOnlySpan<byte> data)
        {
            Mp2StartCode unitType = GetStartCode(data);

            switch (unitType)
            {
                case Mp2StartCode.SEQ_START_CODE:
                    // Slice(1) drops the start code value byte, so the parsers index their fields
                    // from the first payload byte.
                    if (!this.ParseSequence(data.Slice(1)))
                    {
                        return false;
                    }
                    break;

                case Mp2StartCode.EXT_START_CODE:
                    if (data.Length > 1)
                    {
                        // The high nibble of the first payload byte is the extension identifier.
                        // ParseSequenceExtension reads the same byte again for its escape and
                        // profile bits.
                        var value = (Mp2ExtensionType)(byte)(data[1] >> 4);

                        if (value == Mp2ExtensionType.SEQUENCE_EXTENSION)
                        {
                            if (!this.ParseSequenceExtension(data.Slice(1)))
                            {
                                return false;
                            }
                            // A new sequence extension re-arms picture coding parsing, so the
                            // interlace flag is refreshed once per sequence.
                            this.skipPictureCodingExtension = false;
                        }
                        else if (value == Mp2ExtensionType.PICTURE_CODING_EXTENSION)
                        {
                            if (!this.skipPictureCodingExtension)
                            {
                                if (!this.ParsePictureCodingExtension(data.Slice(1)))
                                {
                                    return false;
                                }
                                this.skipPictureCodingExtension = true;
                            }
                        }
                    }
                    break;

                case Mp2StartCode.GOP_START_CODE:
                    break;

                case Mp2StartCode.USER_START_CODE:
                    // Raised for every user-data unit that yields any caption channel, so
                    // subscribers can see the event many times for one stream.
                    EmbeddedClosedCaptionChannels channels = A53CaptionDataParser.ParseMpeg2UserData(data.Slice(1));
                    if (channels != EmbeddedClosedCaptionChannels.None)
                    {
                        EmbeddedClosedCaptionsDetected?.Invoke(this, new EmbeddedClosedCaptionsDetectedEventArgs(channels));
                    }
                    break;
            }

            return true;
        }

        /// <summary>
        /// Only stores values; nothing is published until a sequence extension arrives. Buffers
        /// shorter than seven bytes leave the previous base values in place and still return true.
        /// </summary>
        private bool ParseSequence(ReadOnlySpan<byte> buf)
        {
            try
            {
                // Width is 12 bits: all of byte 0 plus the high nibble of byte 1. Example: bytes
                // 2D 02 40 give width 0x2D0 = 720 and height 0x240 = 576.
                if (buf.Length >= 7)
                {
                    //-----------
                    // BYTES #1-3

                    // Parse the various segments in the sequence header
                    this.width_base = (buf[0] << 4) | (buf[1] >> 4);
                    this.height_base = ((buf[1] & 0xF) << 8) | buf[2];
                    // The high nibble of byte 3 is the aspect code, used later in
                    // ParseSequenceExtension, and its low nibble is the frame-rate code.
                    this.aspect_ratio_information = (buf[3] & 0xF0) >> 4;

                    //-----------
                    // BYTE #4

                    // Normalize the frame rate based on FFMPEG's mpeg12.c
                    int framerate_code = buf[3] & 0x0F;
                    (this.framerate_num_base, this.framerate_den_base) = FfMpeg12FrameRateTab[framerate_code];

                    //-----------
                    // BYTE #5-7

                    // Extract the bit rate
                    this.bit_rate_base = (buf[4] << 10) | (buf[5] << 2) | ((buf[6] & 0xC0) >> 6);
                }

                // The table has 15 entries, so a frame-rate code of 15 throws on indexing. The
                // catch turns that into false, which ends Parse.
                return true;
            }
            catch (Exception)
            {
                // ignore
            }

            return false;
        }

        private bool ParseSequenceExtension(ReadOnlySpan<byte> buf)
        {
            try
            {
                // The bit rate base is 18 bits: byte 4 shifted up 10, byte 5 shifted up 2, and the
                // top two bits of byte 6.
                if (buf.Length >= 6)
                {
                    //---------------
                    // BYTE #2, #3

                    // Start Code ID
                    int startCodeId = (buf[0] & 0x08) >> 3;

                    // Extract the profile info
                    int profile = (buf[0] & 0x07);
                    // Level is the high nibble of byte 1. Example: bytes 14 8A give extension id
                    // 1, escape bit 0, profile 4 (Main) and level 8 (ML), and chroma format 1 maps
                    // to yuv420p.
                    int level = buf[1] >> 4;
                    int chroma_format = (buf[1] & 0x06) >> 1;
                    int horizontal_size_extensions = ((buf[1] & 0x01) << 1) | ((buf[2] & 0x80) >> 7);
                    int vertical_size_extensions = (buf[2] & 0x60) >> 5;
                    // The 12 bit-rate extension bits span the low 5 bits of byte 2 and the top 7
                    // bits of byte 3. They are shifted above the 18-bit base further down.
                    int bit_rate_extensions = ((buf[2] & 0x1F) << 7) | ((buf[3] & 0xFE) >> 1);

                    //---------------
                    // BYTE #6, #7

                    int frame_rate_extension_n = (buf[5] & 0x60) >> 5;
                    int frame_rate_extension_d = buf[5] & 0x1F;

                    // When the escape bit is clear, the profile and level are read from separate
                    // fields. Profile values 6 and 7, and levels without a case, leave the
                    // previous values unchanged.
                    if (startCodeId == 0)
                    {
                        // Resolve profile and level
                        // - Only ISO 11172-2 profile and levels can appear after a sequence header start code
                        switch (profile)
                        {
                            case 0: this.videoStreamInfo.Mpeg2Profile = Media.Model.Enums.Mpeg2Profiles.Mpeg2Profile422; break;
                            case 1: this.videoStreamInfo.Mpeg2Profile = Media.Model.Enums.Mpeg2Profiles.Mpeg2ProfileHigh; break;
                            case 2: this.videoStreamInfo.Mpeg2Profile = Media.Model.Enums.Mpeg2Profiles.Mpeg2ProfileSpatial; break;
                            case 3: this.videoStreamInfo.Mpeg2Profile = Media.Model.Enums.Mpeg2Profiles.Mpeg2ProfileSnr; break;
                            case 4: this.videoStreamInfo.Mpeg2Profile = Media.Model.Enums.Mpeg2Profiles.Mpeg2ProfileMain; break;
                            case 5: this.videoStreamInfo.Mpeg2Profile = Media.Model.Enums.Mpeg2Profiles.Mpeg2ProfileSimple; break;
                        }

                        switch (level)
                        {
                            case 10: this.videoStreamInfo.Mpeg2Level = Media.Model.Enums.Mpeg2Levels.Mpeg2LevelLL; break;
                            case 8: this.videoStreamInfo.Mpeg2Level = Media.Model.Enums.Mpeg2Levels.Mpeg2LevelML; break;
                            case 6: this.videoStreamInfo.Mpeg2Level = Media.Model.Enums.Mpeg2Levels.Mpeg2LevelH14; break;
                            case 4: this.videoStreamInfo.Mpeg2Level = Media.Model.Enums.Mpeg2Levels.Mpeg2LevelHL; break;
                        }
                    }
                    else
                    {
                        // When the escape bit is set, the level nibble alone chooses both the
                        // profile and the level.
                        switch (level)
                        {
                            case 14:
                                this.videoStreamInfo.Mpeg2Profile = Media.Model.Enums.Mpeg2Profiles.Mpeg2ProfileMvp;
                                this.videoStreamInfo.Mpeg2Level = Media.Model.Enums.Mpeg2Levels.Mpeg2LevelLL;
                                break;
                            case 13:
                                this.videoStreamInfo.Mpeg2Profile = Media.Model.Enums.Mpeg2Profiles.Mpeg2ProfileMvp;
                                this.videoStreamInfo.Mpeg2Level = Media.Model.Enums.Mpeg2Levels.Mpeg2LevelML;
                                break;
                            case 11:
                                this.videoStreamInfo.Mpeg2Profile = Media.Model.Enums.Mpeg2Profiles.Mpeg2ProfileMvp;
                                this.videoStreamInfo.Mpeg2Level = Media.Model.Enums.Mpeg2Levels.Mpeg2LevelH14;
                                break;
                            case 10:
                                this.videoStreamInfo.Mpeg2Profile = Media.Model.Enums.Mpeg2Profiles.Mpeg2ProfileMvp;
                                this.videoStreamInfo.Mpeg2Level = Media.Model.Enums.Mpeg2Levels.Mpeg2LevelHL;
                                break;
                            case 5:
                                this.videoStreamInfo.Mpeg2Profile = Media.Model.Enums.Mpeg2Profiles.Mpeg2Profile422;
                                this.videoStreamInfo.Mpeg2Level = Media.Model.Enums.Mpeg2Levels.Mpeg2LevelML;
                                break;
                            case 2:
                                this.videoStreamInfo.Mpeg2Profile = Media.Model.Enums.Mpeg2Profiles.Mpeg2Profile422;
                                this.videoStreamInfo.Mpeg2Level = Media.Model.Enums.Mpeg2Levels.Mpeg2LevelHL;
                                break;
                            case 12:
                                // HP @ H14 [9 (0x0F)] is undefined for Mpeg2
                                break;
                        }
                    }

                    // Chroma format 0 has no case, so the previous pixel format is kept.
                    switch (chroma_format)
                    {
                        case 1: this.videoStreamInfo.PixelFormat =
                                       new Media.Model.Types.PixelFormat(Media.Model.Enums.ColorFormats.yuv420p, Media.Model.Enums.Endian.Unspecified); break;
                        case 2: this.videoStreamInfo.PixelFormat =
                                       new Media.Model.Types.PixelFormat(Media.Model.Enums.ColorFormats.yuv422p, Media.Model.Enums.Endian.Unspecified); break;
                        case 3: this.videoStreamInfo.PixelFormat =
                                       new Media.Model.Types.PixelFormat(Media.Model.Enums.ColorFormats.yuv444p, Media.Model.Enums.Endian.Unspecified); break;
                    }

                    //---------------
                    // Parse the width, height and aspect ratio
                    int width = this.width_base & 4095 | horizontal_size_extensions << 12;
                    // Extension bits sit above the 12-bit base. Example: a base width of 720 with
                    // extension 0 stays 720, while extension 1 would add 4096.
                    int height = this.height_base & 4095 | vertical_size_extensions << 12;

                    // Store the width and height
                    this.videoStreamInfo.VideoSize = new Media.Model.Types.Resolution(width, height);

                    // Store SAR and DAR using simple rational representation
                    if (this.aspect_ratio_information == 1)
                    {
                        // Aspect code 1 means square samples, so the display ratio is just width
                        // over height.
                        this.videoStreamInfo.SampleAspectRatio = new Media.Model.Types.Rational(1, 1);
                        this.videoStreamInfo.AspectRatio = new Media.Model.Types.Rational(width, height);
                    }
                    else
                    {
                        Media.Model.Types.Rational? aspectRatio;

                        switch (this.aspect_ratio_information)
                        {
                            case 2:
                                aspectRatio = new Media.Model.Types.Rational(4, 3);
                                break;
                            case 3:
                                aspectRatio = new Media.Model.Types.Rational(16, 9);
                                break;
                            case 4:
                                aspectRatio = new Media.Model.Types.Rational(221, 100);
                                break;
                            default:
                                aspectRatio = null;
                                break;
                        }

                        if (aspectRatio != null)
                        {
                            this.videoStreamInfo.AspectRatio = (Media.Model.Types.Rational)aspectRatio;
                            // The sample aspect ratio is the display ratio divided by the frame's
                            // width-to-height ratio. Codes outside 1 to 4 leave both ratio fields
                            // as they were.
                            this.videoStreamInfo.SampleAspectRatio =
                                (Media.Model.Types.Rational)aspectRatio / ((Media.Model.Types.Resolution)this.videoStreamInfo.VideoSize).AsRational();
                        }
                    }

                    // Parse the bit rate
                    int bit_rate = this.bit_rate_base & 262143 | bit_rate_extensions << 18;

                    // Mpeg2 bit rate talks in units of (400bits / second)
                    this.videoStreamInfo.BitRate = new Media.Model.Types.BitRate(bit_rate * 400);

                    // The table fraction is scaled by the extension fields plus one. Example: code
                    // 4 (30000/1001) with both extensions 0 stays 30000/1001. If no sequence
                    // header was seen, numerator and denominator are both 0.
                    int frame_rate_n = this.framerate_num_base * (frame_rate_extension_n + 1);
                    int frame_rate_d = this.framerate_den_base * (frame_rate_extension_d + 1);

                    this.videoStreamInfo.RealFrameRate = new Media.Model.Types.Rational(frame_rate_n, frame_rate_d);
                    this.videoStreamInfo.AverageFrameRate = this.videoStreamInfo.RealFrameRate;

                    // Sent after every sequence extension of at least six bytes, not only the
                    // first one, and always carries the same mutable object.
                    this.VideoInfoParsed?.Invoke(this, this.videoStreamInfo);
                }
                return true;
            }
            catch (Exception)
            {
                // ignore
            }
            return false;
        }

        /// <summary>
        /// Only the first payload bytes are inspected; buffers shorter than five bytes change
        /// nothing and return true.
        /// </summary>
        private bool ParsePictureCodingExtension(ReadOnlySpan<byte> buf)
        {
            try
            {
                if (buf.Length >= 5)
                {
                    // The top bit of the fifth payload byte is the progressive flag. When it is
                    // clear, the stream is recorded as interlaced.
                    int progressive_frame = buf[4] & 0x80;

                    this.videoStreamInfo.IsInterlaced = progressive_frame == 0;
                }
                return true;
            }
            catch (Exception)
            {
                // ignore
            }
            return false;
        }

        #endregion
    }
}
