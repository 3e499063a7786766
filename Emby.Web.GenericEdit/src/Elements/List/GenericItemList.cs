using System.Collections.Generic;

namespace Emby.Web.GenericEdit.Elements.List
{

    /// <summary>
    /// Generic list of <see cref="GenericListItem"/>, intended to show items down a panel.
    /// </summary>
    public class GenericItemList : List<GenericListItem>
    {
        /// <summary>
        /// Constructor
        /// </summary>
        public GenericItemList() : base() { }

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="collection"></param>
        public GenericItemList(IEnumerable<GenericListItem> collection) : base(collection) { }

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="capacity"></param>
        public GenericItemList(int capacity) : base(capacity) { }
    }
}
