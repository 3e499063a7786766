// Stand-in for the server core: the display options of a plug-in view.
using MediaBrowser.Model.Plugins.UI.Views.Enums;

namespace MediaBrowser.Model.Plugins.UI.Views
{
    public class PluginViewOptions
    {
        public bool ShowResetToDefaults { get; set; }

        public string OKButtonCaption { get; set; }

        public DialogSize DialogSize { get; set; }

        public string HelpUrl { get; set; }

        public QueryCloseAction QueryCloseAction { get; set; }

        public CompactViewAppearance CompactViewAppearance { get; set; }

        public WizardHidingBehavior WizardHidingBehavior { get; set; }
    }
}
