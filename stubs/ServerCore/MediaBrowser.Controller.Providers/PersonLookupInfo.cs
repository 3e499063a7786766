// Stand-in for the server core: the lookup of a person.
namespace MediaBrowser.Controller.Providers
{
    public class PersonLookupInfo : ItemLookupInfo
    {
    }
}
