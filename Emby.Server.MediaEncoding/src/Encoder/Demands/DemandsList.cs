using System;
using System.Collections.Generic;
using Emby.Media.Model.Streams;

namespace Emby.Server.MediaEncoding.Encoder.Demands;

/// <summary>
/// The demands list.
/// </summary>
public sealed class DemandsList : Dictionary<Type, TranscodingDemandBase>
{
    /// <summary>
    /// Initializes a new instance of the <see cref="DemandsList"/> class.
    /// </summary>
    /// <param name="stream">The associated stream.</param>
    public DemandsList(StreamBase stream)
    {
        Stream = stream;
    }

    /// <summary>
    /// Gets the stream associated with the <see cref="DemandsList"/>.
    /// </summary>
    public StreamBase Stream { get; }

    /// <summary>
    /// Adds the demand.
    /// </summary>
    /// <typeparam name="T">The demand type.</typeparam>
    /// <param name="demand">Demand to add.</param>
    public void Add<T>(T? demand)
        where T : TranscodingDemandBase
    {
        // Keyed by the static type T, not the runtime type, so Get<T> finds the demand only under
        // the same T. Null demands are ignored. A second demand of the same type makes
        // Dictionary.Add throw.
        if (demand is not null)
        {
            Add(typeof(T), demand);
        }
    }

    /// <summary>
    /// Check if the demand exists in the dictionary and return it.
    /// </summary>
    /// <typeparam name="T">The demand type.</typeparam>
    /// <returns>The demand, if it exists, else null.</returns>
    public T? Get<T>()
        where T : TranscodingDemandBase => ContainsKey(typeof(T)) ? (T)this[typeof(T)] : null;

    /// <summary>
    /// Check if the demand exists in the dictionary.
    /// </summary>
    /// <typeparam name="T">The demand type.</typeparam>
    /// <returns><c>True</c> if the demand is present, else false.</returns>
    public bool Contains<T>()
        where T : TranscodingDemandBase
        => ContainsKey(typeof(T));

    /// <summary>
    /// Appends the demands from a different list to this one.
    /// </summary>
    /// <param name="list">The demand list to append.</param>
    public void Append(DemandsList list)
    {
        // The same rule holds for appended entries: a key already present throws, so the two lists
        // must hold different demand types.
        foreach (var entrie in list)
        {
            Add(entrie.Key, entrie.Value);
        }
    }
}
