/*
 * Filter panel texts that default to resource strings, so a new instance can be used without
 * setting any of them.
 */
using Emby.Web.GenericEdit.Properties;

namespace Emby.Web.GenericEdit.Elements.DxGrid
{
    public class DxGridFilterPanelTexts
    {
        public string clearFilter { get; set; } = Resources.GridFilterPanelTexts_clearFilter_Clear;
        public string createFilter { get; set; } = Resources.GridFilterPanelTexts_createFilter_Create_Filter;
        public string filterEnabledHint { get; set; } = Resources.GridFilterPanelTexts_filterEnabledHint_Enable_the_filter;
    }
}
