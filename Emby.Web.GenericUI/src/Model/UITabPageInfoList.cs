/*
 * A plain list of tab page descriptions with nothing added to List.
 */
using System.Collections.Generic;

namespace Emby.Web.GenericUI.Model
{
    public class UITabPageInfoList : List<UITabPageInfo>
    {
        public UITabPageInfoList() : base()
        {
        }
    }
}
