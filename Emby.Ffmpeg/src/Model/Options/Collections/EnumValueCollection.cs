/*
 * Holds named constants keyed by int; this is the list that an enum option formats its values
 * against.
 */
using Emby.Ffmpeg.Model.Enums;
using Emby.Ffmpeg.Model.Options.Definitions;

namespace Emby.Ffmpeg.Model.Options.Collections
{
    public class EnumValueCollection : EnumValueCollectionBase<int, OptionEnumValue>
    {
        protected override OptionEnumValue CreateItem(int value, string name, string description, AvOptionFlags flags) => new OptionEnumValue(value, name, description, flags);

        /// <summary>
        /// Lookups cast each item's Value to int, so TryGetValue(3) finds a constant stored as 3.
        /// </summary>
        protected override int ValueOf(OptionEnumValue item) => (int)item.Value;
    }
}
