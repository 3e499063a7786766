using System.ComponentModel;
using MediaBrowser.Model.Serialization;

namespace Emby.Web.GenericEdit.Elements.Grid
{
    /// <summary>
    /// Lower-case member names match the client button option keys.
    /// </summary>
    public class GridButton
    {
        /// <summary>
        /// Styles the button with a CSS class.
        /// </summary>
        
        public string cssClass { get; set; }

        /// <summary>
        /// A tooltip for a button.
        /// </summary>
        
        public string hint { get; set; }

        /// <summary>
        /// The name of a built-in icon, or a URL to an icon displayed in the button.
        /// </summary>

        public string icon { get; set; }

        /// <summary>
        /// Executes when the button is clicked.
        /// </summary>
        public string onClick { get; set; }

        /// <summary>
        /// The name of the built-in button.
        /// </summary>
        public string name { get; set; }

        /// <summary>
        /// The name of the template that will be applied to the contents of the button.
        /// </summary>
        public string template { get; set; }

        /// <summary>
        /// A value to display in the button.
        /// </summary>
        public string text { get; set; }

        /// <summary>
        /// Makes the button visible or hides it. Set to false to hide the button completely. 
        /// </summary>
        [DefaultValue(null)]
        public bool? visible { get; set; }
    }
}
