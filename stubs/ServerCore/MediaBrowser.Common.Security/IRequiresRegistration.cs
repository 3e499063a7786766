// Stand-in for the server core: a part that (re)loads its registration state when the host asks.
using System.Threading.Tasks;

namespace MediaBrowser.Common.Security
{
    public interface IRequiresRegistration
    {
        Task LoadRegistrationInfoAsync();
    }
}
