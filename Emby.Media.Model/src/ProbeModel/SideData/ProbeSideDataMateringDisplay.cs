/*
 * Mastering display side data: chromaticity coordinates for red, green, blue and the white point,
 * plus minimum and maximum luminance. Each is nullable so missing keys stay null. DeserializeRaw
 * selects this type when side_data_type equals SideDataTypeName.
 */
namespace Emby.Media.Model.ProbeModel.SideData
{
    public class ProbeSideDataMateringDisplay : ProbeSideData
    {
        public const string SideDataTypeName = "Mastering display metadata";
        public double? red_x { get; set; }
        public double? red_y { get; set; }
        public double? green_x { get; set; }
        public double? green_y { get; set; }
        public double? blue_x { get; set; }
        public double? blue_y { get; set; }
        public double? white_point_x { get; set; }
        public double? white_point_y { get; set; }
        public double? min_luminance { get; set; }
        public double? max_luminance { get; set; }
    }
}
