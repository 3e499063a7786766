// Stand-in for the server core: a named configuration that checks a new value before it is saved.
namespace MediaBrowser.Common.Configuration
{
    public interface IValidatingConfiguration
    {
        void Validate(object oldConfig, object newConfig);
    }
}
