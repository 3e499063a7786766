// Stand-in for FFmpegInteropX: tells when a system codec is missing (the stand-in checks none, so it never tells).
using System;
using System.Threading.Tasks;

namespace FFmpegInteropX
{
    public static class CodecChecker
    {
        public static event EventHandler<CodecRequiredEventArgs> CodecRequired;

        public static Task RefreshAsync()
        {
            return Task.CompletedTask;
        }
    }
}
