// Stand-in for the server core: offers the codecs of one framework or device kind.
using System.Collections.Generic;
using System.Threading.Tasks;

namespace MediaBrowser.Controller.Codecs
{
    public interface ICodecProvider
    {
        bool IsApplicable();

        Task<List<ICodecBase>> GetCodecList();
    }
}
