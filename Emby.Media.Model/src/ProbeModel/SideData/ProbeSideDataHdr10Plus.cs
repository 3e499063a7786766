/*
 * HDR10+ side-data type; only the type name is mapped, with no fields.
 */
namespace Emby.Media.Model.ProbeModel.SideData
{
    public class ProbeSideDataHdr10Plus : ProbeSideData
    {
        public const string SideDataTypeName = "HDR Dynamic Metadata SMPTE2094-40 (HDR10+)";
    }
}
