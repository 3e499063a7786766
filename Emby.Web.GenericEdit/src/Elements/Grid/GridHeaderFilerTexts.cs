namespace Emby.Web.GenericEdit.Elements.Grid
{
    /// <summary>
    /// Null members keep the widget's built-in captions.
    /// </summary>
    public class GridHeaderFilerTexts
    {
        /// <summary>
        /// Minifies the text of the Cancel button.
        /// </summary>
        public string cancel { get; set; }

        /// <summary>
        /// <para>Specifies the text that you see instead of an empty value.</para>
        /// </summary>
        public string emptyValue { get; set; }

        /// <summary>
        /// <para>Minifies the text of the OK button.</para>
        /// <para></para>
        /// <para>By default, the OK button text is minified only when the hideOnParentScroll property value is true.</para>
        /// </summary>
        public string ok { get; set; }
    }
}
