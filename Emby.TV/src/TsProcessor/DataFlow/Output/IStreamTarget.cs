using System.IO;

namespace Emby.TV.TsProcessor.DataFlow.Output;

/// <summary>
/// Defines the methods required to be the target of a <see cref="Stream"/>
/// </summary>
public interface IStreamTarget
{
    /// <summary>
    /// The stream that output data is written to; its disposal is not defined here.
    /// </summary>
    Stream Stream { get; }
}
