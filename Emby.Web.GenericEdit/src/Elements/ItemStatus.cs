namespace Emby.Web.GenericEdit.Elements
{
    /// <summary>
    /// The state a status line or list item shows; 0 means none is set.
    /// </summary>
    public enum ItemStatus
    {
        None,
        Unavailable,
        Warning,
        Error,
    }
}
