/*
 * Holds five read-only flags for what a codec device can do besides decoding and encoding. They
 * are set once through the constructor and never change afterwards, so a device with other
 * abilities needs a new instance.
 */
using Emby.Server.MediaEncoding.Codecs.Common.Interfaces;

namespace Emby.Server.MediaEncoding.Codecs.Devices
{
    public sealed class CodecDeviceCapabilities : ICodecDeviceCapabilities
    {
        /// <summary>
        /// A device that can do nothing besides decoding and encoding.
        /// </summary>
        public static readonly CodecDeviceCapabilities None = new CodecDeviceCapabilities(false, false, false, false, false);

        /// <summary>
        /// Arguments map to the properties in the order they are given, and all five are booleans,
        /// so swapping two at a call site still compiles but changes their meaning.
        /// </summary>
        public CodecDeviceCapabilities(bool supportsHwUpload, bool supportsHwDownload, bool supportsStandaloneDeviceInit, bool supports10BitProcessing, bool supportsNativeToneMapping)
        {
            SupportsHwUpload = supportsHwUpload;
            SupportsHwDownload = supportsHwDownload;
            SupportsStandaloneDeviceInit = supportsStandaloneDeviceInit;
            Supports10BitProcessing = supports10BitProcessing;
            SupportsNativeToneMapping = supportsNativeToneMapping;
        }

        public bool SupportsHwUpload { get; }

        public bool SupportsHwDownload { get; }

        public bool SupportsStandaloneDeviceInit { get; }

        public bool Supports10BitProcessing { get; }

        public bool SupportsNativeToneMapping { get; }
    }
}
