// Stand-in for the server core: an object that the web client can edit through a generated form.
using MediaBrowser.Model.Serialization;

namespace MediaBrowser.Model.GenericEdit
{
    public interface IEditableObject
    {
        string EditorTitle { get; }

        string EditorDescription { get; }

        IEditObjectContainer CreateEditContainer();

        IEditableObject DeserializeFromJsonString(string jsonString, IJsonSerializer serializer);
    }
}
