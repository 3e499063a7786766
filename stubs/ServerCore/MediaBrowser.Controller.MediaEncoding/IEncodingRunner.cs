// Stand-in for the server core: an ffmpeg run that produces output files.
using System.Threading.Tasks;

namespace MediaBrowser.Controller.MediaEncoding
{
    public interface IEncodingRunner
    {
        Task End(int msWaitBeforeKill);
    }
}
