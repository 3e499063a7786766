namespace Emby.Server.MediaEncoding.Codecs.Common.Interfaces
{
    /// <summary>
    /// Implemented by codecs that are bound to one render device.
    /// </summary>
    public interface IVaapiContextCodec
    {
        /// <summary>
        /// Gets the DRI Node.
        /// </summary>
        string DrmNode { get; }
    }
}
