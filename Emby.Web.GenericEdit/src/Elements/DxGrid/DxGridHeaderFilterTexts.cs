/*
 * Texts for the header filter's OK and cancel buttons and for its empty-value entry.
 */
namespace Emby.Web.GenericEdit.Elements.DxGrid
{
    public class DxGridHeaderFilterTexts
    {
        public string cancel { get; set; }
        public string emptyValue { get; set; }
        public string ok { get; set; }
    }
}
