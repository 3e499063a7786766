using System.ComponentModel;

namespace Emby.Web.GenericEdit.Elements.PivotGrid
{
    /// <summary>
    /// Null leaves the client widget's own default in force.
    /// </summary>
    public class PivotGridFieldChooser
    {
        /// <summary>Specifies whether users can invoke the field chooser.</summary>
        [DefaultValue(null)]
        public bool? enabled { get; set; }
    }
}
