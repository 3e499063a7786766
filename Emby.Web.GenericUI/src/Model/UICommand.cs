/*
 * Describes one action a generic UI view exposes: its type, string id, enabled and visible flags,
 * caption, focus request and optional confirmation prompt. A typed command takes its enum member's
 * name as its id, and the views' IsCommandAllowed switches compare against that name.
 */
using Emby.Web.GenericUI.Model.Enums;
using System;

namespace Emby.Web.GenericUI.Model {
    public class UICommand
    {
        public bool IsVisible { get; set; } = true;

        public UICommand(string commandId, bool isEnabled, string caption) : this(UICommandType.Custom, commandId, isEnabled, caption)
        {
        }

        /// <summary>
        /// Custom is refused because a custom command needs its own id. The exception comes after
        /// the chained private constructor has run, and IsVisible is applied last, overriding its
        /// default of true.
        /// </summary>
        public UICommand(UICommandType commandType, bool isEnabled, string caption, bool isVisible = true) : this(commandType, commandType.ToString(), isEnabled, caption)
        {
            if (commandType == UICommandType.Custom)
            {
                throw new InvalidOperationException("Custom commands need to provide a command id.");

            }

            IsVisible = isVisible;
        }

        private UICommand(UICommandType commandType, string commandId, bool isEnabled, string caption)
        {
            CommandType = commandType;
            CommandId = commandId;
            IsEnabled = isEnabled;
            Caption = caption;
        }

        public UICommandType CommandType { get; set; }

        public string CommandId { get; set; }

        public bool IsEnabled { get; set; }

        public string Caption { get; set; }
        public bool SetFocus { get; set; }
        public string ConfirmationPrompt { get; set; }
    }
}
