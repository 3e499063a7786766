// Stand-in for the server core: the conditions comparing a property with a given value (sent to the web client by name).

namespace MediaBrowser.Model.Attributes
{
    public enum ValueCondition
    {
        Is,
        IsNot,
        IsEqual,
        IsNotEqual
    }
}
