/*
 * Content light level side data; the constant is the type name ProbeSideData.DeserializeRaw
 * matches on.
 */
namespace Emby.Media.Model.ProbeModel.SideData
{
    public class ProbeSideDataContentLightLevel : ProbeSideData
    {
        public const string SideDataTypeName = "Content light level metadata";
        public int? max_content { get; set; }
        public int? max_average { get; set; }
    }
}
