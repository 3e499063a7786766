namespace Emby.Ffmpeg.Model.Interfaces
{
    /// <summary>
    /// A source of a subtitle stream that a filter input or an output stream can be connected to.
    /// </summary>
    public interface ISubtitleStreamSource : IStreamSource
    {
    }
}
