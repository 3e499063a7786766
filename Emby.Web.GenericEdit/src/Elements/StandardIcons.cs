namespace Emby.Web.GenericEdit.Elements
{
    /// <summary>
    /// Icons with a fixed meaning in the web client.
    /// </summary>
    public enum StandardIcons
    {
        ContextMenu,
    }
}
