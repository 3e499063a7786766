/*
 * Data model for a detected filter: id, name, support flag and property sets, each a
 * string-to-string dictionary.
 */
using System.Collections.Generic;

namespace Emby.Codecs.Common.DetectModel
{
    public class Filter
    {
        public int FilterId { get; set; }
        public string FilterName { get; set; }
        public bool IsSupported { get; set; }

        public FilterProperty[] Properties { get; set; }


        public class FilterProperty : Dictionary<string, string> { }
    }
}
