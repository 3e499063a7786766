namespace Emby.Server.MediaEncoding.Codecs.Common.Interfaces
{
    /// <summary>
    /// Implemented by codecs that are bound to one graphics adapter.
    /// </summary>
    public interface ID3D11ContextCodec
    {
        /// <summary>
        /// Gets the Device ID (GPU).
        /// </summary>
        int? D3D11AdapterId { get; }
    }
}
