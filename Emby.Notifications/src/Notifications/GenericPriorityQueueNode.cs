using System;

namespace Emby.Notifications
{
    /// <summary>
    /// Represents the base class for priority queue nodes.
    /// </summary>
    /// <typeparam name="TPriority">
    /// Specifies the type to use for <see cref="Priority"/> property.
    /// </typeparam>
    public class GenericPriorityQueueNode<TPriority>
    {
        /// <summary>
        /// Represents the priority assigned to this node in the queue.
        /// </summary>
        public TPriority Priority { get; protected internal set; }
        
        /// <summary>
        /// Represents the current position in the queue.
        /// </summary>
        public int QueueIndex { get; internal set; }
        
        /// <summary>
        /// Represents the insertion order of this node.
        /// </summary>
        public Int64 InsertionIndex { get; internal set; }
    }
}
