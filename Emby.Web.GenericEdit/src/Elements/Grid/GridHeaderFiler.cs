using System.ComponentModel;

namespace Emby.Web.GenericEdit.Elements.Grid
{
    /// <summary>
    /// Null members leave the client widget's own defaults in force.
    /// </summary>
    public class GridHeaderFiler
    {

        /// <summary>
        /// <para>Specifies whether the search box is visible in the header filter.</para>
        /// <para></para>
        /// <para>Applies only if the showColumnHeaders property is true or visible is true.</para>
        /// </summary>
        [DefaultValue(null)]
        public bool? allowSearch { get; set; }

        /// <summary>
        /// Specifies the header filter's height.
        /// </summary>
        [DefaultValue(null)]
        public int? height { get; set; }

        /// <summary>
        /// <para>Specifies the amount of time in milliseconds between the moment when a user stops typing in the search editor and search initialization.</para>
        /// </summary>
        [DefaultValue(null)]
        public int? searchTimeout { get; set; }
      
        /// <summary>
        /// Specifies whether the header filter editor is visible.
        /// </summary>
        [DefaultValue(null)]
        public bool? visible { get; set; }

        /// <summary>
        /// Minifies buttons' texts and hints.
        /// </summary>
        [DefaultValue(null)]
        public GridHeaderFilerTexts texts { get; set; }

        /// <summary>
        /// Specifies the header filter's width.
        /// </summary>
        [DefaultValue(null)]
        public int? width { get; set; }
    }
}
