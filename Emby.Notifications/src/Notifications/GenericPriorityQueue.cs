/*
 * Keeps nodes in a List laid out as a binary heap, ordered by a comparer on each node's priority
 * with an insertion counter as tie-break. Enqueue appends and sifts up, Dequeue moves the last
 * node to the root and sifts down, and every placement goes through Set so each node's QueueIndex
 * matches its list position.
 */
using System;
using System.Collections.Generic;

namespace Emby.Notifications
{
    /// <summary>
    /// A binary min-heap of nodes: Dequeue gives the node of the lowest priority, and of equal priorities the one
    /// queued first.
    /// </summary>
    public class GenericPriorityQueue<TItem, TPriority> where TItem : GenericPriorityQueueNode<TPriority>
    {
        private readonly List<TItem> _nodes = new List<TItem>();
        private readonly IComparer<TPriority> _comparer;
        /// <summary>
        /// Counts every Enqueue and is never reset, so each node gets a larger InsertionIndex than
        /// all nodes queued before it.
        /// </summary>
        private long _insertions;

        public GenericPriorityQueue(IComparer<TPriority> comparer = null)
        {
            // A null comparer falls back to the default ordering of TPriority.
            _comparer = comparer ?? Comparer<TPriority>.Default;
        }

        public int Count => _nodes.Count;

        public void Enqueue(TItem node, TPriority priority)
        {
            node.Priority = priority;
            node.InsertionIndex = _insertions++;
            // The node starts at the end of the list, with QueueIndex set before MoveUp reads it.
            node.QueueIndex = _nodes.Count;
            _nodes.Add(node);
            MoveUp(node.QueueIndex);
        }

        public TItem Dequeue()
        {
            if (_nodes.Count == 0)
            {
                throw new InvalidOperationException("The queue is empty");
            }

            var first = _nodes[0];
            var last = _nodes[_nodes.Count - 1];
            // The last node is removed first; if it was the only node, the queue is now empty and
            // nothing is moved to the root.
            _nodes.RemoveAt(_nodes.Count - 1);
            if (_nodes.Count > 0)
            {
                Set(0, last);
                MoveDown(0);
            }

            return first;
        }

        private bool Precedes(TItem a, TItem b)
        {
            var compare = _comparer.Compare(a.Priority, b.Priority);
            // Equal priorities fall back to insertion order: with priorities 5 and 5 queued as A
            // then B, A precedes B.
            return compare < 0 || (compare == 0 && a.InsertionIndex < b.InsertionIndex);
        }

        private void MoveUp(int index)
        {
            while (index > 0)
            {
                // Children of i sit at 2i+1 and 2i+2, so the parent is (i-1)/2; index 4 has parent
                // 1.
                var parent = (index - 1) / 2;
                if (!Precedes(_nodes[index], _nodes[parent]))
                {
                    return;
                }

                Swap(index, parent);
                index = parent;
            }
        }

        private void MoveDown(int index)
        {
            while (true)
            {
                var first = index;
                var left = 2 * index + 1;
                var right = left + 1;
                if (left < _nodes.Count && Precedes(_nodes[left], _nodes[first]))
                {
                    first = left;
                }

                if (right < _nodes.Count && Precedes(_nodes[right], _nodes[first]))
                {
                    first = right;
                }

                if (first == index)
                {
                    return;
                }

                Swap(index, first);
                index = first;
            }
        }

        private void Swap(int a, int b)
        {
            var node = _nodes[a];
            Set(a, _nodes[b]);
            Set(b, node);
        }

        private void Set(int index, TItem node)
        {
            _nodes[index] = node;
            // QueueIndex must follow the node on every move.
            node.QueueIndex = index;
        }
    }
}
