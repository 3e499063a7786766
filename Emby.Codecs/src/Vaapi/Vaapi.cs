using Emby.Codecs.Vaapi.Codecs.Common;
using Emby.Codecs.Vaapi.Codecs.Decoders;
using Emby.Codecs.Vaapi.Codecs.Encoders;
using Emby.Media.Model.Enums;
using Emby.Media.Model.Types;

namespace Emby.Codecs.Vaapi
{
    /// <summary>
    /// Class Vaapi.
    /// </summary>
    static class Vaapi
    {
        /// <summary>
        /// Set to true/false to enable/disable decoders by default.
        /// </summary>
        /// <value><c>true</c> if [vaapi decoders enable by default]; otherwise, <c>false</c>.</value>
        public static bool VaapiDecodersEnableByDefault { get; set; } = true;

        /// <summary>
        /// Sets the initial base priority for all decoders.
        /// </summary>
        /// <value>The vaapi decoders default base priority.</value>
        public static int VaapiDecodersDefaultBasePriority { get; set; } = 20;

        /// <summary>
        /// Set to true/false to enable/disable encoders by default.
        /// </summary>
        /// <value><c>true</c> if [vaapi encoders enable by default]; otherwise, <c>false</c>.</value>
        public static bool VaapiEncodersEnableByDefault { get; set; } = true;

        /// <summary>
        /// Sets the initial base priority for all encoders.
        /// </summary>
        /// <value>The vaapi encoders default base priority.</value>
        public static int VaapiEncodersDefaultBasePriority { get; set; } = 20;
    }
}
