/*
 * Display matrix side data, with the matrix as text and an optional rotation value.
 */
namespace Emby.Media.Model.ProbeModel.SideData
{
    public class ProbeSideDataDisplayMatrix : ProbeSideData
    {
        public const string SideDataTypeName = "Display Matrix";
        public string displaymatrix { get; set; }
        public double? rotation { get; set; }
    }
}
