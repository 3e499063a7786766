// Stand-in for FFmpegInteropX: a missing codec, with the store page that installs it.
using System;
using System.Threading.Tasks;
using Windows.System;

namespace FFmpegInteropX
{
    public sealed class CodecRequiredEventArgs : EventArgs
    {
        public CodecRequiredEventArgs(string storeUri)
        {
            StoreUri = storeUri;
        }

        public string StoreUri { get; }

        public Task<bool> OpenStorePageAsync()
        {
            return Launcher.LaunchUriAsync(new Uri(StoreUri)).AsTask();
        }
    }
}
