/*
 * One filter graph: its wrapped filters, index, description, and the graph-level input and output
 * links.
 */
using System.Collections.Generic;

namespace Emby.Media.Model.GraphModel
{
    public class Graph
    {
        public string Description { get; set; }
        public List<FilterWrapper> Filters { get; set; }
        public int GraphIndex { get; set; }
        public List<InputLink> Inputs { get; set; }
        public List<OutputLink> Outputs { get; set; }
    }
}
