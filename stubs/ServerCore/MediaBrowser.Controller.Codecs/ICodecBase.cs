// Stand-in for the server core: a codec that a codec provider offers.
namespace MediaBrowser.Controller.Codecs
{
    public interface ICodecBase
    {
        string Id { get; }

        string Name { get; }
    }
}
