/*
 * Pairs a command id with one extra string, for GridOptions.onChangeCommand.
 */
namespace Emby.Web.GenericEdit.Elements.Grid {
    public class GridOnChangeCommand {
        public string commandId { get; set; }
        public string data2 { get; set; }
    }
}
