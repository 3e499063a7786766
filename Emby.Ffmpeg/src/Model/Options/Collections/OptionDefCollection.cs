using System;
using System.Collections.Generic;
using System.Linq;
using Emby.Ffmpeg.Model.Enums;
using Emby.Ffmpeg.Model.Options.Definitions;

namespace Emby.Ffmpeg.Model.Options.Collections
{
    /// <summary>
    /// The option definitions of one feature or option group, in ffmpeg's order.
    /// </summary>
    public class OptionDefCollection : List<OptionDefBase>
    {
        public OptionDefCollection()
        {
        }

        public OptionDefCollection(IEnumerable<OptionDefBase> definitions)
            : base(definitions)
        {
        }

        public OptionDefCollection(params OptionDefBase[] definitions)
            : base(definitions)
        {
        }

        /// <summary>
        /// Adds a definition and returns the collection, so that adds can be chained.
        /// </summary>
        public new OptionDefCollection Add(OptionDefBase definition)
        {
            base.Add(definition);
            return this;
        }

        /// <summary>
        /// Initializer form of an integer option: { key, description, default, flags, min, max }.
        /// </summary>
        public void Add(string key, string description, int? defaultValue, AvOptionFlags flags, int? min, int? max)
        {
            Add(new OptionDefInt(key, description, defaultValue, flags, min, max));
        }

        /// <summary>
        /// Initializer form of a flags option: { key, description, default, flags, values }.
        /// </summary>
        public void Add(string key, string description, string defaultValue, AvOptionFlags flags, FlagValueCollection values)
        {
            Add(new OptionDefFlags(key, description, defaultValue, flags, values));
        }

        /// <summary>
        /// Initializer form of a string option: { key, description, default, flags }.
        /// </summary>
        public void Add(string key, string description, string defaultValue, AvOptionFlags flags)
        {
            Add(new OptionDefString(key, description, defaultValue, flags));
        }

        /// <summary>
        /// Initializer form of an enum option: { key, description, default, flags, min, max, type, values }.
        /// </summary>
        public void Add(string key, string description, int? defaultValue, AvOptionFlags flags, int? min, int? max, Type type, EnumValueCollection values)
        {
            Add(new OptionDefEnum(key, description, defaultValue, flags, min, max, type, values));
        }

        /// <summary>
        /// Initializer form of a boolean option: { key, description, default, default text, flags }.
        /// </summary>
        public void Add(string key, string description, bool? defaultValue, string defaultValueText, AvOptionFlags flags)
        {
            Add(new OptionDefBool(key, description, defaultValue, defaultValueText, flags));
        }

        /// <summary>
        /// Initializer form of a double option: { key, description, default, flags, min, max }.
        /// </summary>
        public void Add(string key, string description, double? defaultValue, AvOptionFlags flags, double? min, double? max)
        {
            Add(new OptionDefDouble(key, description, defaultValue, flags, min, max));
        }

        /// <summary>
        /// The definition with this key, or null; the first one wins where a key stands twice.
        /// </summary>
        public OptionDefBase Find(string key) => this.FirstOrDefault(e => e != null && string.Equals(e.Key, key, StringComparison.Ordinal));
    }
}
