/*
 * One filter in a filter-graph description: name fields, description, hardware device context, and
 * its input and output links.
 */
using System.Collections.Generic;

namespace Emby.Media.Model.GraphModel
{
    public class Filter
    {
        public string Description { get; set; }
        public Hwdevicecontext HwDeviceContext { get; set; }
        public List<InputLink> Inputs { get; set; }
        public string Name { get; set; }
        public string Name2 { get; set; }
        public List<OutputLink> Outputs { get; set; }
    }
}
