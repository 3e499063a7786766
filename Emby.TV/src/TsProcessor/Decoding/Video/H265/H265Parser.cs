using System;
using System.Collections.Generic;
using Emby.Media.Model.Enums;
using Emby.Media.Model.Streams;
using Emby.Media.Model.Types;
using Emby.TV.Dtv.Model.Packets;
using Emby.TV.TsProcessor.Decoding.Video.Common;
using Emby.TV.TsProcessor.Decoding.Video.H265.Model;

namespace Emby.TV.TsProcessor.Decoding.Video.H265;

/// <summary>
/// Splits an Annex B byte stream into NAL units at start codes, updates the stream properties from
/// each SPS and reports caption data found in SEI units. The random-access checks are separate and
/// keep no state.
/// </summary>
public class H265Parser : IVideoParser
{
    public H265Parser()
    {
        buffer = new ByteBuffer();
        // One instance serves every SPS, so a field that a later SPS does not set keeps the
        // earlier value.
        videoStreamInfo = new VideoStreamHevc();
    }

    /// <summary>
    /// Raised after every SPS that parses, always with the same shared instance.
    /// </summary>
    public event EventHandler<VideoStream> VideoInfoParsed;

    /// <inheritdoc />
    public event EventHandler<EmbeddedClosedCaptionsDetectedEventArgs> EmbeddedClosedCaptionsDetected;

    #region Fields

    /// <summary>
    ///     A Buffer used for processing Nal Units.
    /// </summary>
    private readonly ByteBuffer buffer;

    /// <summary>
    ///     The information gathered for the video stream.
    /// </summary>
    private readonly VideoStreamHevc videoStreamInfo;

    #endregion

    #region Methods

    /// <summary>
    ///     Tries to find the H1nalUnitType for a given nalUnit.
    /// </summary>
    /// <param name="nalUnit">The data for the Nal Unit.</param>
    /// <returns>The NalUnitType of the supplied data.</returns>
    public static HevcNaluType GetNalType(ReadOnlySpan<byte> nalUnit)
    {
        // nalUnit must hold at least one byte. The type is the six bits after the forbidden bit,
        // e.g. 0x40 gives (0x40 & 0x7E) >> 1 = 32.
        return (HevcNaluType)((nalUnit[0] & 0b0111_1110) >> 1);
    }

    /// <summary>
    /// Two zero bytes followed by 0x01 make a start code.
    /// </summary>
    private const int ZeroHeaderRequirements = 2;

    /// <summary>
    ///     The highest Nal Unit type that carries coded picture data.
    /// </summary>
    private const byte MaxVclNaluType = 31;

    /// <summary>
    ///     A counter for the amount of zeroes in the header.
    /// </summary>
    private int zeroCount;

    /// <inheritdoc />
    public VideoStream VideoStreamInfo => videoStreamInfo;

    /// <inheritdoc />
    public bool Parse(byte[] data, int size)
    {
        // Each call ends by processing whatever is still buffered as one unit, and CheckNalUnit
        // always resets zeroCount. A unit or start code spread over two calls is therefore handled
        // as separate pieces, so pass whole units, such as a complete PES payload.
        for (int i = 0; i < size; i++)
        {
            byte b = data[i];
            if (b == 0x00)
            {
                // Counts the current run of zeros so a following 0x01 can be recognised as a start
                // code.
                zeroCount++;
            }
            else if (b == 0x03 && zeroCount >= ZeroHeaderRequirements && i + 1 < size && data[i + 1] == 0x01)
            {
                // Reached only for 0x03 after two or more zeros and just before 0x01. The byte is
                // dropped and the zero run ends, so that 0x01 does not close a start code. On the
                // last byte of a call the lookahead fails and the 0x03 is kept.
                zeroCount = 0;
                continue; // skip number 3 in 0x000001
            }
            else if (b != 0x01 || zeroCount < ZeroHeaderRequirements)
            {
                // 0x01 after enough zeros is excluded so it can still close a start code below; any
                // other byte ends the zero run.
                zeroCount = 0;
            }

            // Start code bytes are buffered like any other and trimmed from the tail once the 0x01
            // arrives.
            buffer.Add(b);

            if (b == 0x01 && zeroCount >= ZeroHeaderRequirements)
            {
                for (int j = Math.Min(zeroCount, 4); j > 0; j--)
                {
                    buffer.RemoveLast();
                }

                // The bytes buffered before this start code form the previous unit. On failure the
                // rest of this call is left unread.
                if (!CheckNalUnit())
                {
                    return false;
                }
            }
        }

        // Needs to process the last NalUnit if it wasn't a Sequence End.
        if (!CheckNalUnit())
        {
            return false;
        }

        return true;
    }

    /// <summary>
    ///     Checks the given Ts packet to see if it contains an IDR frame.
    /// </summary>
    /// <param name="tsPacket">The TS packet in question.</param>
    /// <returns>Whether or not an IDR frame was found.</returns>
    /// <exception cref="InvalidOperationException">Thrown if the given packet is not a PUSI packet.</exception>
    public bool CheckPacketForIdr(TsPacket tsPacket)
    {
        return CheckPacketForIdr(tsPacket, out _);
    }

    public bool CheckPacketForIdr(TsPacket tsPacket, out bool containsCodedPicture)
    {
        // A PES starts in this packet, so its payload opens with the PES header, which the
        // start-code scan steps over. Only this one payload is scanned.
        if (!tsPacket.PayloadUnitStartIndicator)
        {
            throw new InvalidOperationException("PreCheckPacket: Packet must have PUSI");
        }

        return CheckPayloadForIdr(tsPacket.PayloadSpan, out containsCodedPicture);
    }

    public bool CheckPacketGroupForIdr(TsPacketGroup packetGroup, int packetIndex)
    {
        return CheckPacketGroupForIdr(packetGroup, packetIndex, out _);
    }

    public bool CheckPacketGroupForIdr(TsPacketGroup packetGroup, int packetIndex, out bool containsCodedPicture)
    {
        TsPacket startPacket = packetGroup[packetIndex];
        if (!startPacket.PayloadUnitStartIndicator)
        {
            throw new InvalidOperationException("The first packet must have PUSI");
        }

        List<byte> payloadBuffer = [];

        for (int i = packetIndex; i < packetGroup.Count; i++)
        {
            TsPacket packet = packetGroup[i];
            // Collects one PES: stops at the next PUSI on the same PID, skips packets of other
            // PIDs, and otherwise runs to the end of the group.
            if (i > packetIndex && packet.Pid == startPacket.Pid && packet.PayloadUnitStartIndicator)
            {
                break;
            }

            if (packet.Pid == startPacket.Pid)
            {
                payloadBuffer.AddRange(packet.PayloadSpan.ToArray());
            }
        }

        return CheckPayloadForIdr(payloadBuffer.ToArray(), out containsCodedPicture);
    }

    /// <summary>
    ///     Checks a payload for an IDR frame.
    /// </summary>
    /// <param name="payload">The payload of a pes that may contain an IDR frame at it's beginning.</param>
    /// <returns>Whether or not an IDR frame was found.</returns>
    public bool CheckPesForIdr(ReadOnlySpan<byte> payload)
    {
        return CheckPayloadForIdr(payload, out _);
    }

    /// <summary>
    /// Skips non-VCL units such as parameter sets and SEI. The first unit of type 31 or below
    /// decides the result, and containsCodedPicture is set as soon as one is found.
    /// </summary>
    private bool CheckPayloadForIdr(ReadOnlySpan<byte> payload, out bool containsCodedPicture)
    {
        containsCodedPicture = false;
        int offset = 0;

        while (offset < payload.Length)
        {
            int nalStartIndex = FindNextNalStart(payload, offset, out int nalHeaderOffset);
            if (nalStartIndex < 0 || nalHeaderOffset < 0)
            {
                // With no start code anywhere, the payload is taken to begin with a NAL header
                // itself. If start codes were found but none led to a coded picture, the result is
                // false.
                if (offset == 0)
                {
                    // An HEVC NAL header is two bytes.
                    if (payload.Length < 2)
                    {
                        return false;
                    }

                    HevcNaluType head = GetNalType(payload);
                    containsCodedPicture = (byte)head <= MaxVclNaluType;
                    return containsCodedPicture && IsRandomAccessNal(head);
                }

                return false;
            }

            // A start code at the very end has no complete header after it.
            if (payload.Length - nalHeaderOffset < 2)
            {
                return false;
            }

            HevcNaluType nalType = GetNalType(payload.Slice(nalHeaderOffset));
            if ((byte)nalType <= MaxVclNaluType)
            {
                containsCodedPicture = true;
                return IsRandomAccessNal(nalType);
            }

            // Resumes the search after the two-byte header, e.g. header at 4 means the search
            // starts at 6.
            offset = nalHeaderOffset + 2;
        }

        return false;
    }

    private static bool IsRandomAccessNal(HevcNaluType nalType)
    {
        // Accepts BLA, IDR and CRA alike, so "Idr" in the method names covers all six types.
        return nalType is HevcNaluType.BLA_W_LP or HevcNaluType.BLA_W_RADL or HevcNaluType.BLA_N_LP
            or HevcNaluType.IDR_W_RADL or HevcNaluType.IDR_N_LP or HevcNaluType.CRA_NUT;
    }

    private static int FindNextNalStart(ReadOnlySpan<byte> payload, int offset, out int nalHeaderOffset)
    {
        // i + 3 <= Length keeps i + 2 in range. The four-byte form is bounds-checked separately.
        for (int i = offset; i + 3 <= payload.Length; i++)
        {
            if (payload[i] == 0x00 && payload[i + 1] == 0x00)
            {
                // Both forms return the first zero, e.g. 00 00 01 at 5 gives header offset 8, and
                // 00 00 00 01 at 5 gives 9.
                if (payload[i + 2] == 0x01)
                {
                    nalHeaderOffset = i + 3;
                    return i;
                }

                if (i + 4 <= payload.Length && payload[i + 2] == 0x00 && payload[i + 3] == 0x01)
                {
                    nalHeaderOffset = i + 4;
                    return i;
                }
            }
        }

        nalHeaderOffset = -1;
        return -1;
    }

    /// <summary>
    ///     Resets the parser.
    /// </summary>
    public void Reset()
    {
        // videoStreamInfo is kept, so properties from earlier SPS units survive a reset.
        buffer.Clear();
        zeroCount = 0;
    }

    /// <summary>
    ///     Checks the current Nal Unit for sanity, and processes the data.
    /// </summary>
    /// <returns>Whether or not the Nal Unit was properly parsed.</returns>
    private bool CheckNalUnit()
    {
        // If the buffer already processed the Nal Unit there is no need to do it twice.
        if (buffer.Length <= 0)
        {
            // Happens for back-to-back start codes or a start code at the very beginning.
            zeroCount = 0;
            return true;
        }

        // Get the data of the current Nal Unit.
        Span<byte> data = buffer.GetSpan();

        // If the NAL Unit data wasn't properly processed we return false which should cause the machine to get reset.
        if (!ProcessNalUnit(data))
        {
            // The buffer and zeroCount are cleared on both paths so the next unit starts empty.
            buffer.Clear();
            zeroCount = 0;
            return false;
        }

        // If you are able to process it go ahead and clear it out and let the next Nal Unit start coming in.
        buffer.Clear();

        zeroCount = 0;
        return true;
    }

    /// <summary>
    ///     Processes a Nal Unit.
    /// </summary>
    /// <param name="data">The data of the Nal Unit.</param>
    /// <returns>Whether or not the Nal Unit was properly parsed.</returns>
    private bool ProcessNalUnit(ReadOnlySpan<byte> data)
    {
        // CheckNalUnit only calls this with a non-empty buffer.
        HevcNaluType type = GetNalType(data);

        // Only SPS and SEI units are read; every other type is accepted untouched.
        switch (type)
        {
            case HevcNaluType.SPS:
                if (!ParseSps(data))
                {
                    return false;
                }

                break;

            case HevcNaluType.PREFIX_SEI_NUT:
            case HevcNaluType.SUFFIX_SEI_NUT:
            {
                // Offset 2 skips the NAL header. The event repeats for every SEI that carries
                // captions.
                EmbeddedClosedCaptionChannels channels = A53CaptionDataParser.ParseSei(data, 2);
                if (channels != EmbeddedClosedCaptionChannels.None)
                {
                    EmbeddedClosedCaptionsDetected?.Invoke(this, new EmbeddedClosedCaptionsDetectedEventArgs(channels));
                }

                break;
            }
        }

        return true;
    }

    /// <summary>
    ///     Parses the Vps into the VideoStreamInfo.
    /// </summary>
    /// <returns>Whether or not the the Vps was parsed correctly.</returns>
    private bool ParseVps(ReadOnlySpan<byte> data)
    {
        try
        {
            _ = new VideoParameterSet(data[2..]);
            return true;
        }
        catch (Exception)
        {
            return false;
        }
    }

    /// <summary>
    ///     Parses the Sps into the VideoStreamInfo.
    /// </summary>
    /// <returns>Whether or not the the Sps was parsed correctly.</returns>
    private bool ParseSps(ReadOnlySpan<byte> data)
    {
        // Any exception yields false, which stops Parse for the rest of the call. Fields assigned
        // before the throw keep their new values, and no event is raised.
        try
        {
            // data[2..] skips the two-byte NAL header; a shorter span throws and is caught below.
            SequenceParameterSet sps = new(data[2..], new Dictionary<byte, VideoParameterSet>(), 0);

            // An unlisted profile clears the field instead of keeping the earlier one.
            switch (sps.general_profile_idc)
            {
                case 1:
                    videoStreamInfo.HevcProfile = HevcProfiles.HevcProfileMain;
                    break;
                case 2:
                    videoStreamInfo.HevcProfile = HevcProfiles.HevcProfileMain10;
                    break;
                case 3:
                    videoStreamInfo.HevcProfile = HevcProfiles.HevcProfileMainSP;
                    break;
                default:
                    videoStreamInfo.HevcProfile = null;
                    break;
            }

            // level_idc is thirty times the level, e.g. 4.1 gives 123 and 6.2 gives 186.
            switch (sps.general_level_idc)
            {
                case 30:
                    videoStreamInfo.HevcLevel = HevcLevels.HevcLevel1;
                    break;
                case 60:
                    videoStreamInfo.HevcLevel = HevcLevels.HevcLevel2;
                    break;
                case 63:
                    videoStreamInfo.HevcLevel = HevcLevels.HevcLevel21;
                    break;
                case 90:
                    videoStreamInfo.HevcLevel = HevcLevels.HevcLevel3;
                    break;
                case 93:
                    videoStreamInfo.HevcLevel = HevcLevels.HevcLevel31;
                    break;
                case 120:
                    videoStreamInfo.HevcLevel = HevcLevels.HevcLevel4;
                    break;
                case 123:
                    videoStreamInfo.HevcLevel = HevcLevels.HevcLevel41;
                    break;
                case 150:
                    videoStreamInfo.HevcLevel = HevcLevels.HevcLevel5;
                    break;
                case 153:
                    videoStreamInfo.HevcLevel = HevcLevels.HevcLevel51;
                    break;
                case 156:
                    videoStreamInfo.HevcLevel = HevcLevels.HevcLevel52;
                    break;
                case 180:
                    videoStreamInfo.HevcLevel = HevcLevels.HevcLevel6;
                    break;
                case 183:
                    videoStreamInfo.HevcLevel = HevcLevels.HevcLevel61;
                    break;
                case 186:
                    videoStreamInfo.HevcLevel = HevcLevels.HevcLevel62;
                    break;
                default:
                    videoStreamInfo.HevcLevel = null;
                    break;
            }

            // A depth of 0 is reported as unknown.
            videoStreamInfo.BitDepth = sps.bit_depth_luma == 0 ? null : sps.bit_depth_luma;

            // Only depths 8, 9 and 10 set PixelFormat; any other depth keeps the earlier value. A
            // chroma format other than the three listed gives NONE.
            switch (sps.bit_depth_luma)
            {
                case 8:
                    switch (sps.chromaFormat)
                    {
                        case HevcChromaFormat.C444:
                            videoStreamInfo.PixelFormat = new PixelFormat(ColorFormats.yuv444p, Endian.Unspecified);
                            break;
                        case HevcChromaFormat.C422:
                            videoStreamInfo.PixelFormat = new PixelFormat(ColorFormats.yuv422p, Endian.Unspecified);
                            break;
                        case HevcChromaFormat.C420:
                            videoStreamInfo.PixelFormat = new PixelFormat(ColorFormats.yuv420p, Endian.Unspecified);
                            break;
                        default:
                            videoStreamInfo.PixelFormat = new PixelFormat(ColorFormats.Unknown, Endian.Unspecified);
                            break;
                    }

                    break;
                case 9:
                    switch (sps.chromaFormat)
                    {
                        case HevcChromaFormat.C444:
                            videoStreamInfo.PixelFormat = new PixelFormat(ColorFormats.yuv444p9, Endian.LittleEndian);
                            break;
                        case HevcChromaFormat.C422:
                            videoStreamInfo.PixelFormat = new PixelFormat(ColorFormats.yuv422p9, Endian.LittleEndian);
                            break;
                        case HevcChromaFormat.C420:
                            videoStreamInfo.PixelFormat = new PixelFormat(ColorFormats.yuv420p9, Endian.LittleEndian);
                            break;
                        default:
                            videoStreamInfo.PixelFormat = new PixelFormat(ColorFormats.Unknown, Endian.Unspecified);
                            break;
                    }

                    break;
                case 10:
                    switch (sps.chromaFormat)
                    {
                        case HevcChromaFormat.C444:
                            videoStreamInfo.PixelFormat = new PixelFormat(ColorFormats.yuv444p10, Endian.LittleEndian);
                            break;
                        case HevcChromaFormat.C422:
                            videoStreamInfo.PixelFormat = new PixelFormat(ColorFormats.yuv422p10, Endian.LittleEndian);
                            break;
                        case HevcChromaFormat.C420:
                            videoStreamInfo.PixelFormat = new PixelFormat(ColorFormats.yuv420p10, Endian.LittleEndian);
                            break;
                        default:
                            videoStreamInfo.PixelFormat = new PixelFormat(ColorFormats.Unknown, Endian.Unspecified);
                            break;
                    }

                    break;
            }

            videoStreamInfo.IsInterlaced = sps.general_interlaced_source_flag;
            videoStreamInfo.SampleAspectRatio = sps.sample_aspect_ratio;

            // Without the flag, VideoRange keeps its earlier value.
            if (sps.video_full_range_flag.HasValue)
            {
                videoStreamInfo.VideoRange = sps.video_full_range_flag.GetValueOrDefault() == 1 ? "full" : "tv";
            }

            videoStreamInfo.ColorPrimaries = sps.colour_primaries;
            videoStreamInfo.ColorTransfer = sps.transfer_characteristics;
            videoStreamInfo.ColorSpace = sps.matrix_coefficients;

            videoStreamInfo.RealFrameRate = sps.frame_rate;
            // No separate average is measured; both values come from the SPS rate.
            videoStreamInfo.AverageFrameRate = videoStreamInfo.RealFrameRate;

            videoStreamInfo.VideoSize = sps.decodedVideoSize;
            // Width over height of the decoded size, e.g. 1920 by 1080 gives 1920/1080.
            videoStreamInfo.AspectRatio = new Rational(sps.decodedVideoSize.Width, sps.decodedVideoSize.Height);

            // Handlers get the shared instance, which later SPS units overwrite.
            VideoInfoParsed?.Invoke(this, videoStreamInfo);

            return true;
        }
        catch (Exception)
        {
            return false;
        }
    }

    #endregion
}
