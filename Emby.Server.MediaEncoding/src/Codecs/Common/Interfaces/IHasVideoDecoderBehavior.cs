namespace Emby.Server.MediaEncoding.Codecs.Common.Interfaces
{
    /// <summary>
    /// A decoder with its own output state calculation.
    /// </summary>
    public interface IHasVideoDecoderBehavior
    {
        IVideoDecoderBehavior Behavior { get; }
    }
}
