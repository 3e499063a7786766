// Stand-in for the server core: the form of the tone mapping options.
using MediaBrowser.Model.GenericEdit;

namespace MediaBrowser.Controller.MediaEncoding
{
    public interface IEncodingToneMapOptionsManager
    {
        IEditableObject GetOptions();

        void SetOptions(IEditableObject options);
    }
}
