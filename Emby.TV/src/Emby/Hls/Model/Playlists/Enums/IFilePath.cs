using System.ComponentModel;
using MediaBrowser.Model.Attributes;

namespace Emby.Hls.Model.Playlists.Enums
{
    /// <summary>
    /// Descriptions hold the hyphenated type names as written in the playlist grammar. The
    /// summaries give each type's accepted syntax.
    /// </summary>
    public enum HlsAttributeType
    {
        /// <summary>
        /// A decimal-integer is an unquoted string of characters from
        /// the set [0..9] expressing an integer in base 10 in the
        /// range 0 .. 2^64-1.
        /// </summary>
        [Description("decimal-integer")] DecimalInteger,

        /// <summary>
        /// A hexadecimal-sequence is an unquoted string of
        /// characters from the set [0..9] and [A..F] that is preceded
        /// by 0x or 0X.  It corresponds to the following regular
        /// expression: 0x[A-Fa-f0-9]+
        /// </summary>
        [Description("hexadecimal-sequence")] HexadecimalSequence,

        /// <summary>
        /// A decimal-floating-point is an unquoted string that
        /// contains floating-point number in decimal positional
        /// notation.  It consists of an optional sign ("-", ASCII
        /// 0x2D), followed by zero or more decimal digits ([0..9]),
        /// optionally followed by a period ("."), followed by zero
        /// or more decimal digits ([0..9]).  If it has no sign, a
        /// leading plus sign "+", ASCII 0x2B, is implied.  This
        /// corresponds to the following regular expression:
        /// [+-]?([0-9]*[.])?[0-9]+ .
        /// </summary>
        [Description("decimal-floating-point")]
        DecimalFloatingPoint,

        /// <summary>
        /// A signed-decimal-floating-point is an unquoted string
        /// that contains a signed integer or a signed floating-
        /// point number in decimal notation.  It consists of an
        /// optional sign ("-", ASCII 0x2D, or "+", ASCII 0x2B)
        /// followed by one or more decimal digits ([0..9]),
        /// optionally followed by a period ("."), followed by
        /// zero or more decimal digits ([0..9]).  If it has no
        /// sign, a leading plus sign "+", ASCII 0x2B, is implied.
        /// This corresponds to the following regular expression:
        /// [+-][0-9]+([.][0-9]*)?|[0-9]*[.]?[0-9]+ .
        /// </summary>
        [Description("signed-decimal-floating-point")]
        SignedDecimalFloatingPoint,

        /// <summary>
        /// A quoted-string is a string of characters from the Ascii
        /// character set and enclosed in double-quotes (0x22).  It
        /// MUST NOT contain line-feed or carriage-return characters
        /// or double-quote characters.  The string is to be
        /// delivered without the quote characters.
        /// </summary>
        [Description("quoted-string")] QuotedString,

        /// <summary>
        /// An enumerated-string is an unquoted character string
        /// that is function of the attribute.  Typically this will
        /// represent a choice between several distinct and disjoint
        /// values.  These values are non-case-sensitive.  This
        /// corresponds to the following regular expression:
        /// [^- \t\n\r](-?[^- \t\r\n,"])* .
        /// </summary>
        [Description("enumerated-string")] EnumeratedString,

        /// <summary>
        /// A decimal-resolution is two decimal-integers separated
        /// by the "x" character.  The first integer is a horizontal
        /// pixel dimension; the second integer a vertical pixel
        /// dimension.
        /// </summary>
        [Description("decimal-resolution")] DecimalResolution
    }

    /// <summary>
    /// Value holds the METHOD token and Description is display text. They differ in case for
    /// SampleAes ("Sample-AES" against "SAMPLE-AES"), so the two are not interchangeable when
    /// matching playlist text.
    /// </summary>
    public enum HlsEncryptionMethod
    {
        /// <summary>
        /// Media Segments are not encrypted when the METHOD attribute is NONE.
        /// It is an error for any of the optional attributes URI, IV, KEYFORMAT, or KEYFORMATVERSIONS to be present when this attribute is NONE.
        /// </summary>
        [Description("None")]
        [Value("NONE")] None,

        /// <summary>
        /// The URI attribute is a quoted-string containing a URI that specifies how to obtain the key.
        /// The IV attribute, if present, specifies the Initialization Vector to be used with the key.
        /// KEYFORMAT and KEYFORMATVERSIONS are described in Section 4.3.4.4.
        /// </summary>
        [Description("AES-128")]
        [Value("AES-128")] Aes128,

        /// <summary>
        /// The URI, IV, KEYFORMAT, and KEYFORMATVERSIONS attributes have the same semantics as an AES-128 Key.
        /// </summary>
        [Description("Sample-AES")]
        [Value("SAMPLE-AES")] SampleAes
    }

    /// <summary>
    /// Description and Value are identical here, and both use the playlist token spelling.
    /// </summary>
    public enum HlsHdcpLevel
    {
        [Description("NONE")]
        [Value("NONE")] None,

        [Description("TYPE-0")]
        [Value("TYPE-0")] Type0,

        [Description("TYPE-1")]
        [Value("TYPE-1")] Type1
    }

    /// <summary>
    /// There is no member for a playlist with no type tag, so that case has to be handled outside
    /// this enum.
    /// </summary>
    public enum HlsPlaylistType
    {
        /// <summary>
        /// its server will not change or delete any part of the Playlist file
        /// </summary>
        [Value("EVENT")]
        EVENT,

        /// <summary>
        /// its server does not change the Playlist file
        /// </summary>
        [Value("VOD")]
        VOD
    }

    /// <summary>
    /// Only ClosedCaptions has a hyphen in its Value, so member names do not map to playlist text
    /// by upper-casing alone.
    /// </summary>
    public enum HlsMediaType
    {
        [Description("Audio")]
        [Value("AUDIO")] Audio,

        [Description("Video")]
        [Value("VIDEO")] Video,

        [Description("SubTitles")]
        [Value("SUBTITLES")] SubTitles,

        [Description("ClosedCaptions")]
        [Value("CLOSED-CAPTIONS")] ClosedCaptions
    }

    /// <summary>
    /// Value strings are the playlist tokens and Description is the display form.
    /// </summary>
    public enum HlsPreloadHintType
    {
        [Description("Part")]
        [Value("PART")] Part,

        [Description("Map")]
        [Value("MAP")] Map
    }

    /// <summary>
    /// PQ is both the member name and the token. Sdr and Hlg differ from their tokens only in case.
    /// </summary>
    public enum HlsVideoRange
    {
        [Description("SDR")]
        [Value("SDR")] Sdr,

        [Description("HLG")]
        [Value("HLG")] Hlg,

        [Description("PQ")]
        [Value("PQ")] PQ,
    }

    /// <summary>
    /// Each value equals its version number, so an integer cast maps directly for 1 to 10. Casting
    /// any other integer yields an unnamed value rather than an error, and with no 0 member,
    /// default(HlsVersion) is also unnamed.
    /// </summary>
    public enum HlsVersion
    {
        [Description("Version 1")] Version1 = 1,

        [Description("Version 2")] Version2 = 2,

        [Description("Version 3")] Version3 = 3,

        [Description("Version 4")] Version4 = 4,

        [Description("Version 5")] Version5 = 5,

        [Description("Version 6")] Version6 = 6,

        [Description("Version 7")] Version7 = 7,

        [Description("Version 8")] Version8 = 8,

        [Description("Version 9")] Version9 = 9,

        [Description("Version 10")] Version10 = 10,
    }

    /// <summary>
    /// No is 0, so an unset field reads as NO.
    /// </summary>
    public enum HlsYesNo
    {
        [Value("NO")] No,
        [Value("YES")] Yes
    }
}
