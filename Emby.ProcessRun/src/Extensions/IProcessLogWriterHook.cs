using System;

namespace Emby.ProcessRun.Extensions
{
    /// <summary>
    /// Rewrites each text before the process log writer writes it.
    /// </summary>
    public interface IProcessLogWriterHook
    {
        ReadOnlySpan<char> BeforeWrite(ReadOnlySpan<char> text);
    }
}
