namespace Emby.Ffmpeg.Model.Interfaces
{
    /// <summary>
    /// Something a stream can be taken from: an input file's stream or a filter's output pin.
    /// </summary>
    public interface IStreamSource
    {
        /// <summary>
        /// The name of the stream in ffmpeg's syntax: "0:v:0" for an input stream, a link label
        /// for a filter output.
        /// </summary>
        string SourceLabel { get; }
    }
}
