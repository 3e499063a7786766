// Stand-in for the server core: a request that says which DTO fields it wants.
namespace MediaBrowser.Controller.Dto
{
    public interface IHasDtoOptions
    {
        string Fields { get; set; }
        bool? EnableImages { get; set; }
        bool? EnableUserData { get; set; }
        int? ImageTypeLimit { get; set; }
        string EnableImageTypes { get; set; }
    }
}
