// Stand-in for the server core: fills the values of a media stream that are computed from the others.
using MediaBrowser.Model.Entities;

namespace MediaBrowser.Controller.MediaEncoding
{
    public interface IStreamInfoManager
    {
        void SetDynamicValues(MediaStream stream);
    }
}
