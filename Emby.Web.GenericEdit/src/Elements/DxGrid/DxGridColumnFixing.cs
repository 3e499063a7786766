/*
 * Options for pinning columns: an enabled flag, plus menu texts for fixing, unfixing and the left
 * or right position, held in a nested class.
 */
namespace Emby.Web.GenericEdit.Elements.DxGrid
{
    public class DxGridColumnFixing
    {
        public bool? enabled { get; set; }
        public GridColumnFixingTexts texts { get; set; }

        public class GridColumnFixingTexts
        {
            public string fix { get; set; }
            public string leftPosition { get; set; }
            public string rightPosition { get; set; }
            public string unfix { get; set; }
        }
    }
}
