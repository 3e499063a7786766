namespace Emby.Web.GenericEdit.Common
{
    /// <summary>
    /// Marks an editor class with the editor type it stands for.
    /// </summary>
    [System.AttributeUsage(System.AttributeTargets.Class)]
    public class EditorAttribute : System.Attribute
    {
        public EditorAttribute(EditorTypes editorType)
        {
            EditorType = editorType;
        }

        public EditorTypes EditorType { get; }
    }
}
