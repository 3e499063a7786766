// Stand-in for the server core: the form of the transcoding diagnostics options.
using MediaBrowser.Model.GenericEdit;

namespace MediaBrowser.Controller.MediaEncoding
{
    public interface IEncodingDiagnosticOptionsManager
    {
        IEditableObject GetOptions();

        void SetOptions(IEditableObject options);
    }
}
