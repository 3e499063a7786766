using System;
using System.Threading.Tasks;

namespace Emby.TV.TsProcessor.DataFlow.Output;

/// <summary>
/// Used internally to get failures from attached output blocks.
/// </summary>
internal interface IOutputBlockFailureSource
{
    /// <summary>
    /// A task that yields the exception an attached output block failed with.
    /// </summary>
    Task<Exception> Failure { get; }
}
