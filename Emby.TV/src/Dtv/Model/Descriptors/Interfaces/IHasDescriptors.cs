using System.Collections.Generic;

namespace Emby.TV.Dtv.Model.Descriptors.Interfaces
{
    /// <summary>
    /// Marks a class as capable of storing descriptors
    /// </summary>
    public interface IHasDescriptors
    {
        /// <summary>
        /// A list of stored descriptors
        /// </summary>
        List<Descriptor> Descriptors { get; set; }
    }
}
