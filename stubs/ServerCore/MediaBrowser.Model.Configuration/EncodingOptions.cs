// Stand-in for the server core: the transcoding settings (members are added as callers need them).
namespace MediaBrowser.Model.Configuration
{
    public class EncodingOptions
    {
    }
}
