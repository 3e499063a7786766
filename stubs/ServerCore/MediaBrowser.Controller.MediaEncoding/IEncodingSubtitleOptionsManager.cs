// Stand-in for the server core: the form of the subtitle transcoding options.
using MediaBrowser.Model.GenericEdit;

namespace MediaBrowser.Controller.MediaEncoding
{
    public interface IEncodingSubtitleOptionsManager
    {
        IEditableObject GetOptions();

        void SetOptions(IEditableObject options);
    }
}
