/*
 * Holds an option's named constants keyed by 64-bit numbers; items are built from a long and are
 * looked up by comparing the long with their Value.
 */
using Emby.Ffmpeg.Model.Enums;
using Emby.Ffmpeg.Model.Options.Definitions;

namespace Emby.Ffmpeg.Model.Options.Collections
{
    public class Enum64ValueCollection : EnumValueCollectionBase<long, OptionEnumValue>
    {
        protected override OptionEnumValue CreateItem(long value, string name, string description, AvOptionFlags flags) => new OptionEnumValue(value, name, description, flags);

        protected override long ValueOf(OptionEnumValue item) => item.Value;
    }
}
