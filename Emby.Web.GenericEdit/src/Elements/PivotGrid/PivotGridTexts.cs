namespace Emby.Web.GenericEdit.Elements.PivotGrid
{
    /// <summary>
    /// Null members leave the widget's built-in captions.
    /// </summary>
    public class PivotGridTexts
    {
        /// <summary>
        /// Minifies the "Grand total" caption.
        /// </summary>
        public string grandTotal { get; set; }
    }
}
