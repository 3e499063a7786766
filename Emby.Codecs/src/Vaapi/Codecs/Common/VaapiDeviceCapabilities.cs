using Emby.Server.MediaEncoding.Codecs.Common.Interfaces;

namespace Emby.Codecs.Vaapi.Codecs.Common
{
    /// <summary>
    /// Class VaapiDeviceCapabilities.
    /// Implements the <see cref="ICodecDeviceCapabilities" />
    /// </summary>
    /// <seealso cref="ICodecDeviceCapabilities" />
    public class VaapiDeviceCapabilities : ICodecDeviceCapabilities
    {
        /// <summary>
        /// Holds capability flags exactly as the caller passes them; nothing is checked or derived
        /// here.
        /// </summary>
        public VaapiDeviceCapabilities(bool supportsHwUpload,
            bool supportsHwDownload,
            bool supportsStandaloneDeviceInit,
            bool supports10BitProcessing,
            bool supportsNativeToneMapping)
        {
            SupportsHwUpload = supportsHwUpload;
            SupportsHwDownload = supportsHwDownload;
            SupportsStandaloneDeviceInit = supportsStandaloneDeviceInit;
            // Unlike the other flags, this one keeps a public setter, so its value can differ
            // later from the argument passed here.
            Supports10BitProcessing = supports10BitProcessing;
            SupportsNativeToneMapping = supportsNativeToneMapping;
        }
        /// <summary>
        /// Gets a value indicating whether [supports hw upload].
        /// </summary>
        /// <value><c>true</c> if [supports hw upload]; otherwise, <c>false</c>.</value>
        public bool SupportsHwUpload { get; }
        /// <summary>
        /// Gets a value indicating whether [supports hw download].
        /// </summary>
        /// <value><c>true</c> if [supports hw download]; otherwise, <c>false</c>.</value>
        public bool SupportsHwDownload { get; }
        /// <summary>
        /// Gets a value indicating whether [supports standalone device initialize].
        /// </summary>
        /// <value><c>true</c> if [supports standalone device initialize]; otherwise, <c>false</c>.</value>
        public bool SupportsStandaloneDeviceInit { get; }
        /// <summary>
        /// Gets a value indicating whether [supports10 bit processing].
        /// </summary>
        /// <value><c>true</c> if [supports10 bit processing]; otherwise, <c>false</c>.</value>
        public bool Supports10BitProcessing { get; set; }
        /// <summary>
        /// Gets a value indicating whether [supports native tone mapping].
        /// </summary>
        /// <value><c>true</c> if [supports native tone mapping]; otherwise, <c>false</c>.</value>
        public bool SupportsNativeToneMapping { get; }
    }
}
