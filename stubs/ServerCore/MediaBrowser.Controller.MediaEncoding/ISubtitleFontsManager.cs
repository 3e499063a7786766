// Stand-in for the server core: the fonts of subtitle burn-in.
using System.Threading;
using System.Threading.Tasks;
using MediaBrowser.Model.Dto;

namespace MediaBrowser.Controller.MediaEncoding
{
    public interface ISubtitleFontsManager
    {
        Task<bool> CreateTranscodingFontsDir(MediaSourceInfo mediaSource, string targetDir, CancellationToken cancellationToken);
    }
}
