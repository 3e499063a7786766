/*
 * Caption and message texts for editing actions, such as adding, editing, deleting, undeleting and
 * saving rows, confirming deletion and cancelling changes. Each stays null unless set.
 */
namespace Emby.Web.GenericEdit.Elements.DxGrid
{
    public class DxGridEditingTexts
    {
        public string addRow { get; set; }
        public string cancelAllChanges { get; set; }
        public string cancelRowChanges { get; set; }
        public string confirmDeleteMessage { get; set; }
        public string confirmDeleteTitle { get; set; }
        public string deleteRow { get; set; }
        public string editRow { get; set; }
        public string saveAllChanges { get; set; }
        public string saveRowChanges { get; set; }
        public string undeleteRow { get; set; }
        public string validationCancelChanges { get; set; }
    }
}
