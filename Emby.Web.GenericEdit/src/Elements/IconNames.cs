namespace Emby.Web.GenericEdit.Elements
{
    /// <summary>
    /// Icon names of the web client's icon font, lower case as the client names them.
    /// </summary>
    public enum IconNames
    {
        tv,
    }
}
