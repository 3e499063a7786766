using Emby.Ffmpeg.Model.Enums;
using Emby.Ffmpeg.Model.Options.Definitions;

namespace Emby.Ffmpeg.Model.Options.Collections
{
    /// <summary>
    /// The flag names of a flags option; a value joins them with '+'.
    /// </summary>
    public class FlagValueCollection : EnumValueCollectionBase<string, OptionEnumValue>
    {
        public void Add(string name, string description, AvOptionFlags flags) => Add(new OptionEnumValue(Count, name, description, flags));

        protected override OptionEnumValue CreateItem(string value, string name, string description, AvOptionFlags flags) => new OptionEnumValue(Count, name ?? value, description, flags);

        protected override string ValueOf(OptionEnumValue item) => item.Name;
    }
}
