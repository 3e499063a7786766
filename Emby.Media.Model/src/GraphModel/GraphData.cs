/*
 * Top-level container holding the list of filter graphs.
 */
using System.Collections.Generic;

namespace Emby.Media.Model.GraphModel
{
    public class GraphData
    {
        public List<Graph> Graphs { get; set; }
    }
}
