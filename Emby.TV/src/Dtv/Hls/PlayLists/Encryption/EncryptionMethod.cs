using System.ComponentModel;

namespace Emby.TV.Dtv.Hls.PlayLists.Encryption
{
    /// <summary>
    /// Here Description holds the playlist token (SAMPLE-AES in upper case) and there is no Value
    /// attribute. Member order matches HlsEncryptionMethod, so the integer values agree between the
    /// two.
    /// </summary>
    public enum EncryptionMethod
    {
        /// <summary>
        /// Media Segments are not encrypted when the METHOD attribute is NONE.
        /// It is an error for any of the optional attributes URI, IV, KEYFORMAT, or KEYFORMATVERSIONS to be present when this attribute is NONE.
        /// </summary>
        [Description("NONE")] None,

        /// <summary>
        /// The URI attribute is a quoted-string containing a URI that specifies how to obtain the key.
        /// The IV attribute, if present, specifies the Initialization Vector to be used with the key.
        /// KEYFORMAT and KEYFORMATVERSIONS are described in Section 4.3.4.4.
        /// </summary>
        [Description("AES-128")] Aes128,

        /// <summary>
        /// The URI, IV, KEYFORMAT, and KEYFORMATVERSIONS attributes have the same semantics as an AES-128 Key.
        /// </summary>
        [Description("SAMPLE-AES")] SampleAes
    }
}
