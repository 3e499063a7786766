/*
 * Pairs a command identifier with a data2 string.
 */
namespace Emby.Web.GenericEdit.Elements.DxGrid
{
    public class DxGridOnChangeCommand
    {
        public string commandId { get; set; }
        public string data2 { get; set; }
    }
}
