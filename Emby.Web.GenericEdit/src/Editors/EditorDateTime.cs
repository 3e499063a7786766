/*
 * Describes a date editor with a lower and an upper bound, each nullable and left null unless set.
 */
using Emby.Web.GenericEdit.Common;
using System;

namespace Emby.Web.GenericEdit.Editors
{
    public class EditorDateTime : EditorBase
    {
        public EditorDateTime()
        {
        }

        public EditorDateTime(string name, string parentId) : base(EditorTypes.Date, name, parentId)
        {
        }

        public DateTime? MinValue { get; set; }

        public DateTime? MaxValue { get; set; }
    }
}
