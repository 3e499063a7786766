using System;

namespace Emby.TV.TsProcessor.Decoding.Video;

/// <summary>
/// Parses ATSC A/53 Part 4 caption data out of video user data and reports
/// which caption channels carry at least one valid caption byte pair.
///
/// Two container conventions are handled:
/// - MPEG-2 user_data() starts directly with a user_data_identifier (see
///   ParseMpeg2UserData),
/// - H.264/H.265 SEI messages carry user_data_registered_itu_t_t35()
///   payloads that start with a country and provider code (see ParseSei).
/// </summary>
internal static class A53CaptionDataParser
{
    /// <summary>
    /// Identifiers are compared as big-endian 32-bit values read from the payload.
    /// </summary>
    private const uint Ga94 = 0x47413934; // "GA94"
    private const uint Dtg1 = 0x44544731; // "DTG1"

    /// <summary>
    /// MPEG-2 user data has no country or provider prefix, so it starts directly at the identifier.
    /// </summary>
    public static EmbeddedClosedCaptionChannels ParseMpeg2UserData(ReadOnlySpan<byte> data)
    {
        return ParseRegisteredUserData(data, false);
    }

    /// <summary>
    /// Walks the SEI messages of an H.264 or H.265 NAL unit and returns the
    /// caption channels carried by its A/53 Part 4
    /// user_data_registered_itu_t_t35() messages, if any.
    /// </summary>
    /// <param name="nal">The complete NAL unit, including its header bytes.</param>
    /// <param name="headerLength">The number of NAL header bytes to skip: 1 for H.264, 2 for H.265.</param>
    public static EmbeddedClosedCaptionChannels ParseSei(ReadOnlySpan<byte> nal, int headerLength)
    {
        // At least one byte must follow the header, otherwise there are no SEI messages to read.
        if (nal.Length <= headerLength)
        {
            return EmbeddedClosedCaptionChannels.None;
        }

        // The SEI payload must have its emulation-prevention bytes removed.
        var sei = RemoveEmulationPreventionBytes(nal.Slice(headerLength));
        var offset = 0;
        var channels = EmbeddedClosedCaptionChannels.None;

        while (offset < sei.Length)
        {
            // A negative result means the data ended or the value overflowed. That ends the walk,
            // and channels found so far are still returned.
            var payloadType = ReadExtendedValue(sei, ref offset);
            if (payloadType < 0)
            {
                break;
            }

            var payloadSize = ReadExtendedValue(sei, ref offset);
            // A size reaching past the buffer end stops parsing instead of reading out of range.
            if (payloadSize < 0 || payloadSize > sei.Length - offset)
            {
                break;
            }

            // Only type 4 (user_data_registered_itu_t_t35) can carry A/53
            // Part 4 caption data.
            if (payloadType == 4)
            {
                // Channels are OR-ed together across all SEI messages of the NAL unit.
                channels |= ParseRegisteredUserData(new ReadOnlySpan<byte>(sei, offset, payloadSize), true);
                // Both channels are already found, so later messages cannot add anything.
                if (channels == (EmbeddedClosedCaptionChannels.CCA | EmbeddedClosedCaptionChannels.CCB))
                {
                    break;
                }
            }

            offset += payloadSize;
        }

        return channels;
    }

    private static EmbeddedClosedCaptionChannels ParseRegisteredUserData(
        ReadOnlySpan<byte> data,
        bool hasCountryCode)
    {
        var offset = 0;

        if (hasCountryCode)
        {
            // This consumes the country code byte, which must be 0xB5.
            if (data.Length < 1 || data[offset++] != 0xB5)
            {
                return EmbeddedClosedCaptionChannels.None;
            }

            if (offset + 2 > data.Length)
            {
                return EmbeddedClosedCaptionChannels.None;
            }

            var providerCode = (data[offset] << 8) | data[offset + 1];
            offset += 2;

            // Accepted provider codes.
            if (providerCode != 0x0031 && providerCode != 0x002F)
            {
                return EmbeddedClosedCaptionChannels.None;
            }
        }

        // Four identifier bytes plus the user_data_type_code byte must be present.
        if (offset + 5 > data.Length)
        {
            return EmbeddedClosedCaptionChannels.None;
        }

        var identifier = ((uint)data[offset] << 24) |
                         ((uint)data[offset + 1] << 16) |
                         ((uint)data[offset + 2] << 8) |
                         data[offset + 3];
        offset += 4;

        if (identifier != Ga94 && identifier != Dtg1)
        {
            return EmbeddedClosedCaptionChannels.None;
        }

        // user_data_type_code must be 0x03 (cc_data).
        if (data[offset++] != 0x03 || offset + 2 > data.Length)
        {
            return EmbeddedClosedCaptionChannels.None;
        }

        var ccCountByte = data[offset++];
        // 0x40 is the process flag, and the low five bits give a count of 0 to 31. For example,
        // 0x54 means processing is on with 20 packets.
        var processFlag = (ccCountByte & 0x40) != 0;
        var ccCount = ccCountByte & 0x1F;

        // em_data
        if (!processFlag || offset >= data.Length)
        {
            return EmbeddedClosedCaptionChannels.None;
        }

        // Skips the one byte between cc_count and the first cc_data_pkt.
        offset++;

        // Every cc_data_pkt carries three bytes: marker/cc_valid/cc_type,
        // followed by two caption bytes.
        if (offset + (ccCount * 3) > data.Length)
        {
            return EmbeddedClosedCaptionChannels.None;
        }

        var channels = EmbeddedClosedCaptionChannels.None;
        // A count of zero yields None.
        for (var i = 0; i < ccCount; i++)
        {
            var header = data[offset];

            if ((header & 0x04) != 0) // cc_valid
            {
                // cc_type 0 maps to CCA and 1 to CCB. Types 2 and 3 add nothing.
                channels |= (header & 0x03) switch
                {
                    0 => EmbeddedClosedCaptionChannels.CCA,
                    1 => EmbeddedClosedCaptionChannels.CCB,
                    _ => EmbeddedClosedCaptionChannels.None,
                };
            }

            offset += 3;
        }

        return channels;
    }

    /// <summary>
    /// Adds up bytes while they are 0xFF, so FF FF 05 gives 255 + 255 + 5 = 515. It returns -1 if
    /// the data ends on an 0xFF or the sum would overflow, and offset always advances past the
    /// bytes read.
    /// </summary>
    private static int ReadExtendedValue(ReadOnlySpan<byte> data, ref int offset)
    {
        var value = 0;

        while (offset < data.Length)
        {
            var part = data[offset++];

            // Guard against overflow on corrupt input.
            if (value > int.MaxValue - part)
            {
                return -1;
            }

            value += part;

            if (part != 0xFF)
            {
                return value;
            }
        }

        return -1;
    }

    /// <summary>
    /// Drops each 0x03 that follows two or more zero bytes, so 00 00 03 01 becomes 00 00 01. The
    /// zero count resets after a drop, so in 00 00 03 03 the second 03 is kept.
    /// </summary>
    private static byte[] RemoveEmulationPreventionBytes(ReadOnlySpan<byte> data)
    {
        // The output can only shrink, so input length is an upper bound. It is trimmed at the end.
        var output = new byte[data.Length];
        var outputOffset = 0;
        var zeroCount = 0;

        for (var i = 0; i < data.Length; i++)
        {
            var value = data[i];
            if (zeroCount >= 2 && value == 0x03)
            {
                zeroCount = 0;
                continue;
            }

            output[outputOffset++] = value;
            zeroCount = value == 0 ? zeroCount + 1 : 0;
        }

        Array.Resize(ref output, outputOffset);
        return output;
    }
}

public sealed class EmbeddedClosedCaptionsDetectedEventArgs : System.EventArgs
{
    public EmbeddedClosedCaptionsDetectedEventArgs(EmbeddedClosedCaptionChannels channels)
    {
        Channels = channels;
    }

    public EmbeddedClosedCaptionChannels Channels { get; }
}
