/*
 * Plain data naming a postback's target editor, its command id and the property supplying its
 * parameter.
 */
using Emby.Web.GenericEdit.Common;

namespace Emby.Web.GenericEdit.Actions
{
    public class PostbackAction 
    {
        public string TargetEditorId { get; set; }
        public string PostbackCommandId { get; set; }
        public string CommandParameterPropertyId { get; set; }
    }
}
