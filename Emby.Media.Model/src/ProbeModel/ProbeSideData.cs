/*
 * Base type for one side-data entry of a probe result, with a factory that picks the concrete
 * subclass. DeserializeRaw first parses the JSON as a string dictionary only to read
 * side_data_type. It then deserializes the same text again into the matching subclass.
 * Unrecognized type names become ProbeSideDataUnknown, which keeps the raw JSON. It returns null
 * when the text does not parse to a dictionary or lacks the side_data_type key.
 */
using System;
using System.Collections.Generic;
using Emby.Media.Model.ProbeModel.SideData;
using MediaBrowser.Model.Serialization;

namespace Emby.Media.Model.ProbeModel
{
    [Serializable]
    public class ProbeSideData
    {
        /// <summary>
        /// The property name matches the JSON key; nameof(side_data_type) is also used as the
        /// dictionary key below, so renaming it changes the lookup.
        /// </summary>
        public string side_data_type { get; set; }

        public static ProbeSideData DeserializeRaw(string s, IJsonSerializer jsonSerializer)
        {
            var all = jsonSerializer.DeserializeFromString<Dictionary<string, string>>(s);

            if (all == null || !all.ContainsKey(nameof(side_data_type)))
            {
                return null;
            }
            
            // Compared exactly and case-sensitively against each subclass's SideDataTypeName:
            // "Display Matrix" yields ProbeSideDataDisplayMatrix, while "display matrix" falls to
            // the unknown case.
            switch (all[nameof(side_data_type)])
            {
                case ProbeSideDataContentLightLevel.SideDataTypeName:
                    return jsonSerializer.DeserializeFromString<ProbeSideDataContentLightLevel>(s);
                case ProbeSideDataDisplayMatrix.SideDataTypeName:
                    return jsonSerializer.DeserializeFromString<ProbeSideDataDisplayMatrix>(s);
                case ProbeSideDataDovi.SideDataTypeName:
                    return jsonSerializer.DeserializeFromString<ProbeSideDataDovi>(s);
                case ProbeSideDataHdr10Plus.SideDataTypeName:
                    return jsonSerializer.DeserializeFromString<ProbeSideDataHdr10Plus>(s);
                case ProbeSideDataMateringDisplay.SideDataTypeName:
                    return jsonSerializer.DeserializeFromString<ProbeSideDataMateringDisplay>(s);
                default:
                    return new ProbeSideDataUnknown() { side_data_type = all[nameof(side_data_type)], Json = (JsonString)s };
            }
        }
    }
}
