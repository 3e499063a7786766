namespace Emby.Web.GenericEdit.Elements
{
    /// <summary>
    /// The look of a tag item.
    /// </summary>
    public enum TagTypes
    {
    }
}
