namespace Emby.Web.GenericEdit.Elements
{
    /// <summary>
    /// How a list item shows its icon.
    /// </summary>
    public enum ItemListIconMode
    {
        LargeInCircle,
    }
}
