/*
 * Filter panel options; texts starts out as a new object preset with resource strings.
 */
namespace Emby.Web.GenericEdit.Elements.DxGrid
{
    public class DxGridFilterPanel
    {
        public bool? filterEnabled { get; set; }
        public bool? visible { get; set; }
        public DxGridFilterPanelTexts texts { get; set; } = new DxGridFilterPanelTexts();
    }
}
