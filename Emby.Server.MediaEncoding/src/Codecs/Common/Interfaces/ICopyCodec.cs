namespace Emby.Server.MediaEncoding.Codecs.Common.Interfaces
{
    /// <summary>
    /// Marks the stream-copy decoder and encoder.
    /// </summary>
    public interface ICopyCodec
    {
    }
}
