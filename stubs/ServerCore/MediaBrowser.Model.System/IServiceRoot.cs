// Stand-in for the server core: hands the core's services to the parts that ask for them.
namespace MediaBrowser.Model.System
{
    public interface IServiceRoot
    {
        T GetService<T>();
    }
}
