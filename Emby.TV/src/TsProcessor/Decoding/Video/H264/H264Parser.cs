/*
 * Scans an H.264 byte stream for NAL units, decoding sequence parameter sets into one shared
 * VideoStreamH264 and reporting caption channels that A53CaptionDataParser finds in SEI units.
 * Parse splits incoming bytes on 00 00 01 start codes into a ByteBuffer. Each completed unit goes
 * through CheckNalUnit and then ProcessNalUnit, which hands SPS units to SPSParser and raises
 * VideoInfoParsed when parsing succeeds. Separately, the CheckPacket and CheckPes methods search
 * transport stream payloads for the first coded slice to tell whether a unit begins with an IDR
 * picture.
 */
#pragma warning disable CS0067

using System;
using System.Collections.Generic;
using Emby.Media.Model.Streams;
using Emby.TV.Dtv.Model.Packets;
using Emby.TV.TsProcessor.Decoding.Video.Common;
using Emby.TV.TsProcessor.Decoding.Video.H264.Model;

namespace Emby.TV.TsProcessor.Decoding.Video.H264
{
    public class H264Parser : IVideoParser
    {
        private const int ZeroHeaderRequirements = 2;
        private const int IDRFrameDescriptor = 0x5;
        private const int AccessUnitDelimiter = 0x9;
        private const int EndOfSequence = 10;
        private const int SPSDescriptor = 7;
        private const int SEIDescriptor = 6;

        /// <summary>
        /// The buffer for accumulating the data to process
        /// </summary>
        private readonly ByteBuffer buffer;

        /// <summary>
        /// Stores the information about the video stream
        /// </summary>
        private readonly VideoStreamH264 videoStreamInfo;

        /// <summary>
        /// Length of the run of 0x00 bytes just seen. It carries across loop iterations within a
        /// Parse call, but CheckNalUnit resets it.
        /// </summary>
        private int zeroCount;
        private bool hasPrimaryPictype0Units;

        public H264Parser()
        {
            buffer = new ByteBuffer();
            videoStreamInfo = new VideoStreamH264();
        }

        public event EventHandler<VideoStream> VideoInfoParsed;

        public event EventHandler<EmbeddedClosedCaptionsDetectedEventArgs> EmbeddedClosedCaptionsDetected;

        /// <summary>
        /// Gets the video info from the parsed data
        /// </summary>
        /// <value>
        /// The video stream info.
        /// </value>
        public VideoStream VideoStreamInfo => videoStreamInfo;

        /// <summary>
        /// Low five bits of the NAL header byte: 0x67 gives 7 (SPS) and 0x65 gives 5 (IDR slice).
        /// An empty span throws.
        /// </summary>
        public static int GetNalType(ReadOnlySpan<byte> nalUnit) => nalUnit[0] & 0x1f;

        /// <summary>
        /// Feeds size bytes from data. A false return means an SPS failed to parse, and the rest of
        /// data is not examined.
        /// </summary>
        public bool Parse(byte[] data, int size)
        {
            for (var i = 0; i < size; ++i)
            {
                byte b = data[i];

                if (b == 0)
                {
                    zeroCount++;
                }
                else if (b == 3 && zeroCount >= ZeroHeaderRequirements && (i + 1 < size) && data[i + 1] == 1)
                {
                    // A 0x03 after two zeros and before a 0x01 is left out of the buffer and the
                    // zero run is cleared, so 00 00 03 01 is not taken for a start code. Other
                    // 0x03 bytes stay in the buffer, and BitReader removes them when an SPS is
                    // parsed.
                    zeroCount = 0;

                    continue;
                }
                else if (b != 1 || zeroCount < ZeroHeaderRequirements)
                {
                    // Any other non-zero byte ends the zero run, except a 0x01 after two or more
                    // zeros, which keeps the count for the start-code check below.
                    zeroCount = 0;
                }

                buffer.Add(b);

                if (b == 1 && zeroCount >= ZeroHeaderRequirements)
                {
                    // The buffer now ends with the zeros and the 0x01 just added. The 0x01 and
                    // zeroCount - 1 of those zeros, at most four bytes in all, are removed, and
                    // the bytes before them are processed as the completed unit.
                    int lenToRemove = Math.Min(zeroCount, 4);
                    for (int j = 0; j < lenToRemove; j++)
                    {
                        buffer.RemoveLast();
                    }

                    if (!CheckNalUnit())
                    {
                        return false;
                    }
                }
            }

            // Bytes after the last start code are processed as a unit when the call ends, and
            // zeroCount is reset, so neither a unit nor a zero run carries over into the next
            // call.
            return CheckNalUnit();
        }

        /// <summary>
        /// Checks the elementary stream data in the one packet that starts a unit.
        /// </summary>
        public bool CheckPacketForIdr(TsPacket tsPacket) => CheckPesForIdr(tsPacket.PayloadSpan, out _);

        /// <summary>
        /// Joins the payloads of the packets on the first packet's PID, from packetIndex up to but
        /// not including the next packet on that PID with PUSI set. Packets on other PIDs in
        /// between are skipped. Throws if the first packet lacks PUSI.
        /// </summary>
        public bool CheckPacketGroupForIdr(TsPacketGroup packetGroup, int packetIndex, out bool containsCodedPicture)
        {
            var firstPacket = packetGroup[packetIndex];
            if (!firstPacket.PayloadUnitStartIndicator)
            {
                throw new InvalidOperationException("The first packet must have PUSI");
            }

            var pesPayload = new List<byte>();

            for (var i = packetIndex; i < packetGroup.Count; i++)
            {
                var packet = packetGroup[i];

                // Stop at the next PUSI on the same PID (new PES packet starts)
                if (i > packetIndex && packet.Pid == firstPacket.Pid && packet.PayloadUnitStartIndicator)
                {
                    break;
                }

                if (packet.Pid != firstPacket.Pid)
                {
                    continue;
                }

                pesPayload.AddRange(packet.PayloadSpan.ToArray());
            }

            return CheckPesForIdr(pesPayload.ToArray(), out containsCodedPicture);
        }

        /// <summary>
        /// Walks the start codes in payload and lets the first coded slice (NAL types 1 to 5)
        /// decide, returning true only when it is type 5. For 00 00 00 01 09 F0 00 00 01 65, the
        /// type 9 unit is passed over and 0x65 yields type 5, so the result is true. A first slice
        /// header of 0x41 (type 1) gives false. containsCodedPicture reports whether any slice was
        /// found.
        /// </summary>
        public bool CheckPesForIdr(ReadOnlySpan<byte> payload, out bool containsCodedPicture)
        {
            containsCodedPicture = false;

            var offset = 0;
            while (TryFindNalHeader(payload, offset, out var nalHeaderOffset))
            {
                // A start code at the very end of the payload has no header byte after it.
                if (nalHeaderOffset >= payload.Length)
                {
                    return false;
                }

                var nalType = payload[nalHeaderOffset] & 0x1F;

                // Non-IDR coded slices indicate the frame is not keyframe-eligible.
                if (nalType >= 1 && nalType <= 5)
                {
                    containsCodedPicture = true;
                    return nalType == IDRFrameDescriptor;
                }

                offset = nalHeaderOffset + 1;
            }

            // If no start code exists anywhere, the payload's first byte is read as a NAL header.
            if (offset == 0 && payload.Length > 0)
            {
                var nalType = payload[0] & 0x1F;
                if (nalType >= 1 && nalType <= 5)
                {
                    containsCodedPicture = true;
                    return nalType == IDRFrameDescriptor;
                }
            }

            return false;
        }

        /// <summary>
        /// Returns the index just past the first 00 00 01 or 00 00 00 01 at or after offset. The
        /// result can equal payload.Length when the code ends the span.
        /// </summary>
        private static bool TryFindNalHeader(ReadOnlySpan<byte> payload, int offset, out int nalHeaderOffset)
        {
            for (var i = offset; i + 2 < payload.Length; i++)
            {
                if (payload[i] != 0 || payload[i + 1] != 0)
                {
                    continue;
                }

                if (payload[i + 2] == 1)
                {
                    nalHeaderOffset = i + 3;
                    return true;
                }

                if (i + 3 < payload.Length && payload[i + 2] == 0 && payload[i + 3] == 1)
                {
                    nalHeaderOffset = i + 4;
                    return true;
                }
            }

            nalHeaderOffset = -1;
            return false;
        }

        /// <summary>
        /// Drops any partly collected unit and the zero run; the parsed stream info is kept.
        /// </summary>
        public void Reset()
        {
            buffer.Clear();
            zeroCount = 0;
        }

        /// <summary>
        /// Checks the NAL unit in the buffer, processes it and clears the buffer afterwards
        /// </summary>
        private bool CheckNalUnit()
        {
            // The buffer is cleared and zeroCount reset whether or not the unit parses, so a
            // failed unit is not retried.
            if (buffer.Length > 0)
            {
                var nalUnit = buffer.GetSpan();

                if (!ProcessNalUnit(nalUnit))
                {
                    buffer.Clear();
                    zeroCount = 0;
                    return false;
                }

                buffer.Clear();
            }

            zeroCount = 0;
            return true;
        }

        /// <summary>
        /// Processes the NAL unit to determine if it has already the needed information
        /// </summary>
        /// <param name="data">The data to process.</param>
        /// <returns>True if everything could be parsed</returns>
        private bool ProcessNalUnit(ReadOnlySpan<byte> data)
        {
            // Only SPS and SEI units are examined; every other type is ignored and counts as
            // success.
            var nalType = GetNalType(data);

            if (nalType == SPSDescriptor)
            {
                if (!ParseSps(data))
                {
                    return false;
                }
            }
            else if (nalType == SEIDescriptor)
            {
                var ccFlags = A53CaptionDataParser.ParseSei(data, headerLength: 1);
                if (ccFlags != EmbeddedClosedCaptionChannels.None)
                {
                    EmbeddedClosedCaptionsDetected?.Invoke(this, new EmbeddedClosedCaptionsDetectedEventArgs(ccFlags));
                }
            }

            return true;
        }

        private bool ParseSps(ReadOnlySpan<byte> sps)
        {
            // A new SPSParser is made for each unit, but it writes into the one videoStreamInfo,
            // so every successful SPS updates the same object that the event and VideoStreamInfo
            // expose. Fields set before a failed parse stay set.
            var parser = new SPSParser();

            if (parser.Parse(sps, videoStreamInfo))
            {
                VideoInfoParsed?.Invoke(this, videoStreamInfo);
                return true;
            }

            return false;
        }
    }
}
