using System.Threading.Tasks;

namespace Emby.TV.Model.Common
{
    /// <summary>Something that runs until told to complete, and whose end can be awaited.</summary>
    public interface IAsyncCompletion
    {
        Task Completion { get; }

        void Complete();
    }
}
