/*
 * Extension helpers that test strings for content, read a plugin view's options and translate
 * plugin-side enums for close actions, wizard hiding and dialog size into their UI-side
 * counterparts. Each mapping is a one-to-one switch that throws ArgumentOutOfRangeException for
 * any value it does not list, so a new enum member needs a matching case here.
 */
using Emby.Web.GenericUI.Model;
using Emby.Web.GenericUI.Model.Enums;
using MediaBrowser.Common.Plugins;
using MediaBrowser.Model.Plugins.UI;
using MediaBrowser.Model.Plugins.UI.Views;
using MediaBrowser.Model.Plugins.UI.Views.Enums;
using System;
using MediaBrowser.Model.GenericEdit;
using MediaBrowser.Model.Serialization;

namespace Emby.Web.GenericUI.Common
{
    internal static class Extensions
    {
        /// <summary>
        /// Null and empty count as empty, while a whitespace-only string counts as not empty.
        /// </summary>
        public static bool IsNotEmpty(this string value)
        {
            return !string.IsNullOrEmpty(value);
        }

        /// <summary>
        /// A view without IPluginViewWithOptions gets a fresh default PluginViewOptions on every
        /// call, so changes made to that instance are not kept.
        /// </summary>
        public static PluginViewOptions GetOptions(this IPluginUIView value)
        {
            if (value is IPluginViewWithOptions viewWithOptions)
                return viewWithOptions.ViewOptions;
            
            return new PluginViewOptions();;
        }

        public static UiQueryCloseAction ToUiQueryCloseAction(this QueryCloseAction value)
        {
            switch (value)
            {
                case QueryCloseAction.Ok:
                    // Ok needs no prompt on close, so it maps to None rather than to a value of
                    // the same name.
                    return UiQueryCloseAction.None;

                case QueryCloseAction.AskSaveIfChanged:
                    return UiQueryCloseAction.AskSaveWhenChanged;

                case QueryCloseAction.AskSaveAlways:
                    return UiQueryCloseAction.AskSaveAlways;

                default:
                    throw new ArgumentOutOfRangeException(nameof(value), value, "Unsupported QueryCloseAction");
            }
        }

        public static UiWizardHidingBehavior ToUiWizardHidingBehavior(this WizardHidingBehavior value)
        {
            switch (value)
            {
                case WizardHidingBehavior.AutoCancel:
                    return UiWizardHidingBehavior.AutoCancel;

                case WizardHidingBehavior.AutoBackgound:
                    return UiWizardHidingBehavior.AutoBackground;

                case WizardHidingBehavior.AutoAskCancel:
                    return UiWizardHidingBehavior.AskCancel;

                // The two Ask members map to the UI's AskCancel and AskBackground, dropping the
                // Auto prefix.
                case WizardHidingBehavior.AutoAskBakcgournd:
                    return UiWizardHidingBehavior.AskBackground;

                default:
                    throw new ArgumentOutOfRangeException(nameof(value), value, "Unsupported WizardHidingBehavior");
            }
        }
        
        public static UiDialogSize ToUiDialogSize(this DialogSize value)
        {
            // Each DialogSize listed maps to the UI member of the same name.
            switch (value)
            {
                case DialogSize.AutoFit:
                    return UiDialogSize.AutoFit;
                case DialogSize.Small:
                    return UiDialogSize.Small;
                case DialogSize.Medium:
                    return UiDialogSize.Medium;
                case DialogSize.MediumTall:
                    return UiDialogSize.MediumTall;
                case DialogSize.FullScreenBorder:
                    return UiDialogSize.FullScreenBorder;
                case DialogSize.FullScreen:
                    return UiDialogSize.FullScreen;
                default:
                    throw new ArgumentOutOfRangeException(nameof(value), value, "Unsupported DialogSize");
            }
        }
    }
}
