/*
 * List of side-data entries that also keeps a JSON copy of its source text. DeserializeRaw
 * deserializes the text with ProbeSideData as the element type. It then reparses the text as a
 * list of string dictionaries and reserializes that into Json.
 */
using System;
using System.Collections.Generic;
using MediaBrowser.Model.Serialization;

namespace Emby.Media.Model.ProbeModel
{
    [Serializable]
    public class ProbeSideDataList : List<ProbeSideData>
    {
        public ProbeSideDataList()
        {
        }

        public ProbeSideDataList(IEnumerable<ProbeSideData> collection) : base(collection)
        {
        }

        public JsonString Json { get; set; }

        public static ProbeSideDataList DeserializeRaw(string s, IJsonSerializer jsonSerializer)
        {
            var list = jsonSerializer.DeserializeFromString<List<ProbeSideData>>(s);
            // A null parse gives an empty list rather than null.
            if (list == null)
            {
                list = new List<ProbeSideData>();
            }

            var dictionary = jsonSerializer.DeserializeFromString<List<Dictionary<string, string>>>(s);
            // Json comes from this reserialized dictionary list, not from the original input text.
            s = jsonSerializer.SerializeToString(dictionary);
            
            return new ProbeSideDataList(list) { Json = (JsonString)s };
        }
    }
}
