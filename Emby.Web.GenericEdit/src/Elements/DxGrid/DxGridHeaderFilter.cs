/*
 * Header filter options: visibility, search and its delay, size, and the filter texts.
 */
namespace Emby.Web.GenericEdit.Elements.DxGrid
{
    public class DxGridHeaderFilter
    {
        public bool? allowSearch { get; set; }
        public int? height { get; set; }
        public int? searchTimeout { get; set; }
        public bool? visible { get; set; }
        public DxGridHeaderFilterTexts texts { get; set; }
        public int? width { get; set; }
    }
}
