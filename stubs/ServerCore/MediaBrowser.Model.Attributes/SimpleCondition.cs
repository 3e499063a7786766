// Stand-in for the server core: the conditions on a property's own value (sent to the web client by name).

namespace MediaBrowser.Model.Attributes
{
    public enum SimpleCondition
    {
        IsTrue,
        IsFalse,
        Never
    }
}
