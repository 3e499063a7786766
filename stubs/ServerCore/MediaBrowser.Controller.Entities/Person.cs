// Stand-in for the server core: a person (birth date in PremiereDate, death in EndDate, birthplace in ProductionLocations).
namespace MediaBrowser.Controller.Entities
{
    public class Person : BaseItem
    {
    }
}
