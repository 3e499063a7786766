/*
 * Keeps tag/value string pairs in a list that a property grid can expand through the TypeConverter
 * attribute. FromDictionary copies each key/value pair into a MediaTag. ToString gives only a
 * count summary, such as "(3 Tags)".
 */
using System.Collections.Generic;
using System.ComponentModel;
using Emby.Media.Common.Converters;

namespace Emby.Media.Model.Types
{
    [TypeConverter(typeof(ExpandableCollectionConverter))]
    public class MediaTagList : List<MediaTagList.MediaTag>
    {
        public MediaTagList()
        {
        }

        public MediaTagList(int capacity) : base(capacity)
        {
        }

        public MediaTagList(IEnumerable<MediaTag> collection) : base(collection)
        {
        }

        public static MediaTagList FromDictionary(Dictionary<string, string> dic)
        {
            var list = new MediaTagList();
            // A null dictionary gives an empty list rather than an error.
            if (dic != null)
                foreach (var pair in dic)
                    list.Add(new MediaTag(pair.Key, pair.Value));
            return list;
        }

        public override string ToString()
        {
            if (Count == 0)
                return "(Empty)";
            if (Count == 1)
                return "(1 Tag)";
            return $"({Count} Tags)";
        }

        /// <summary>
        /// Mutable pair; Tag and Value can be changed after it is added to the list.
        /// </summary>
        public class MediaTag
        {
            public MediaTag(string tag, string value)
            {
                Tag = tag;
                Value = value;
            }

            public string Tag { get; set; }
            public string Value { get; set; }

            public override string ToString()
            {
                return $"{Tag}: {Value}";
            }
        }
    }
}
