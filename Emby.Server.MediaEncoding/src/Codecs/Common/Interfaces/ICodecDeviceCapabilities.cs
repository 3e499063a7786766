namespace Emby.Server.MediaEncoding.Codecs.Common.Interfaces
{
    /// <summary>
    /// What a hardware device can do besides decoding and encoding.
    /// </summary>
    public interface ICodecDeviceCapabilities
    {
        bool SupportsHwUpload { get; }

        bool SupportsHwDownload { get; }

        bool SupportsStandaloneDeviceInit { get; }

        bool Supports10BitProcessing { get; }

        bool SupportsNativeToneMapping { get; }
    }
}
