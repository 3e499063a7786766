/*
 * Copies a view's display settings, commands and editable content when constructed, giving a flat
 * description of the view at that moment. Only DialogSize, TabPageInfos and IsPageChangeInfo can
 * be changed afterwards; the other values keep what the view reported at construction.
 */
using Emby.Web.GenericUI.Model.Enums;
using Emby.Web.GenericUI.Model.Interfaces;
using MediaBrowser.Model.GenericEdit;
using System.Collections.Generic;

namespace Emby.Web.GenericUI.Model {
    public class UIViewInfo {
        public UIViewInfo(IUIView uiView) {
            ViewId = uiView.ViewId;
            PageId = uiView.PageId;
            Caption = uiView.Caption;
            SubCaption = uiView.SubCaption;
            PluginId = uiView.PluginId;
            ViewType = uiView.ViewType;
            ShowDialogFullScreen = uiView.ShowDialogFullScreen;
            DialogSize = uiView.DialogSize;
            ShowResetToDefaults = uiView.ShowResetToDefaults;
            IsInSequence = uiView.IsInSequence;
            RedirectViewUrl = uiView.RedirectViewUrl;
            HelpUrl = uiView.HelpUrl;
            // A new edit container is built from the content data; it is null when the view has no
            // content.
            EditObjectContainer = uiView.ContentData?.CreateEditContainer();
            // Commands is read once, here; for the view base classes in this namespace, that read
            // runs UpdateCommands first and returns a new list.
            Commands = uiView.Commands;
            // The tab list starts empty; callers fill or replace it.
            TabPageInfos = new List<UITabPageInfo>();
        }

        public string ViewId { get; }

        public string PageId { get; }

        public string Caption { get; }

        public string SubCaption { get; }

        public string PluginId { get; }

        public UIViewType ViewType { get; }

        public bool ShowDialogFullScreen { get; }

        public UiDialogSize DialogSize { get; set; }

        public bool ShowResetToDefaults { get; }

        public bool IsInSequence { get; }

        public string RedirectViewUrl { get; }

        public string HelpUrl { get; }

        public IEditObjectContainer EditObjectContainer { get; }

        public IList<UICommand> Commands { get; }

        public IList<UITabPageInfo> TabPageInfos { get; set; }


        public bool IsPageChangeInfo { get; set; }
    }
}
