/*
 * Plain settings for a grid button: text, icon, CSS class, hint, template and a click handler held
 * as a string.
 */
namespace Emby.Web.GenericEdit.Elements.DxGrid
{
    public class DxGridButton
    {
        public string cssClass { get; set; }
        public string hint { get; set; }
        public string icon { get; set; }
        public string onClick { get; set; }
        public string name { get; set; }
        public string template { get; set; }
        public string text { get; set; }
        public bool? visible { get; set; }
    }
}
