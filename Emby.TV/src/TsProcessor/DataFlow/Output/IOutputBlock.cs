using System.Threading.Tasks.Dataflow;

using Emby.TV.Dtv.Model.Packets;

namespace Emby.TV.TsProcessor.DataFlow.Output;

/// <summary>
/// A dataflow target for packet groups. CloseOutput resets the block, so OpenOutput can be called
/// again after it.
/// </summary>
public interface IOutputBlock : ITargetBlock<TsPacketGroup>
{
    /// <summary>
    /// Gets the number of packets currently sent to the output.
    /// </summary>
    long PacketCount { get; }

    /// <summary>
    /// Gets whether the block is current opened to write data.
    /// </summary>
    bool IsOpen { get; }

    /// <summary>
    /// Opens the block to write data out.
    /// </summary>
    void OpenOutput();

    /// <summary>
    /// Closes the output of the block and reinitalizes for opening again.
    /// </summary>
    void CloseOutput();
}
