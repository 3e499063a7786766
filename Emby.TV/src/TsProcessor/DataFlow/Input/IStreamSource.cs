using System.IO;

namespace Emby.TV.TsProcessor.DataFlow.Input;

/// <summary>
/// Defines the methods required to be the source of a <see cref="Stream"/>
/// </summary>
public interface IStreamSource
{
    /// <summary>
    /// Input stream for the dataflow. Nothing here says who disposes it.
    /// </summary>
    Stream Stream { get; }
}
