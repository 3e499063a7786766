/*
 * Fallback side data for unmatched type names; it keeps the whole entry's JSON in Json.
 */
using MediaBrowser.Model.Serialization;

namespace Emby.Media.Model.ProbeModel.SideData
{
    public class ProbeSideDataUnknown : ProbeSideData
    {
        public const string SideDataTypeName = "Unknown";
        public JsonString Json { get; set; }
    }
}
