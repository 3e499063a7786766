using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using Emby.Ffmpeg.Model.Options.Definitions;
using Emby.Ffmpeg.Model.Options.Indexers;
using Emby.Media.Model.Enums;
using Emby.Media.Model.Types;

namespace Emby.Ffmpeg.Model.Options.Collections
{
    /// <summary>
    /// One bag of ffmpeg option values, keyed by the ffmpeg option name, in the order they were
    /// first set. The typed indexers (Int, String, Bool, ...) are views of the same bag; null (or
    /// false for a switch) means unset, and an unset option is not written.
    /// </summary>
    [Serializable]
    public class BaseOptions
    {
        private readonly List<string> order = new List<string>();
        private readonly Dictionary<string, object> values = new Dictionary<string, object>(StringComparer.Ordinal);
        private readonly HashSet<string> switches = new HashSet<string>(StringComparer.Ordinal);

        public BaseOptions(OptionDefCollection definitions, IEnumerable<KeyValuePair<string, object>> initialValues = null)
        {
            Definitions = definitions ?? new OptionDefCollection();
            Int = new OptionIndexer<int?>(this);
            Int64 = new OptionIndexer<long?>(this);
            Uint64 = new OptionIndexer<ulong?>(this);
            String = new OptionIndexer<string>(this);
            Bool = new OptionIndexer<bool?>(this);
            Void = new SwitchIndexer(this);
            Float = new OptionIndexer<float?>(this);
            Double = new OptionIndexer<double?>(this);
            Flags = new OptionIndexer<string>(this);
            Duration = new OptionIndexer<TimeSpan?>(this);
            ImageSize = new OptionIndexer<Size?>(this);
            VideoRate = new OptionIndexer<Rational?>(this);
            Rational = new OptionIndexer<Rational?>(this);
            Binary = new OptionIndexer<string>(this);
            Color = new OptionIndexer<string>(this);
            FilePath = new OptionIndexer<string>(this, isPath: true);
            ChannelLayout = new OptionIndexer<ChannelLayouts?>(this);
            PixFmt = new OptionIndexer<ColorFormats?>(this);
            SampleFmt = new OptionIndexer<SampleFormats?>(this);

            if (initialValues != null)
            {
                foreach (var pair in initialValues)
                {
                    SetValue(pair.Key, pair.Value, false, false);
                }
            }
        }

        /// <summary>
        /// The definitions of the options this bag may hold (never null; empty where a feature has
        /// none). They give enum constants their names when rendered.
        /// </summary>
        public OptionDefCollection Definitions { get; }

        public OptionIndexer<int?> Int { get; }

        public OptionIndexer<long?> Int64 { get; }

        public OptionIndexer<ulong?> Uint64 { get; }

        public OptionIndexer<string> String { get; }

        public OptionIndexer<bool?> Bool { get; }

        public SwitchIndexer Void { get; }

        public OptionIndexer<float?> Float { get; }

        public OptionIndexer<double?> Double { get; }

        public OptionIndexer<string> Flags { get; }

        public OptionIndexer<TimeSpan?> Duration { get; }

        public OptionIndexer<Size?> ImageSize { get; }

        public OptionIndexer<Rational?> VideoRate { get; }

        public OptionIndexer<Rational?> Rational { get; }

        public OptionIndexer<string> Binary { get; }

        public OptionIndexer<string> Color { get; }

        public OptionIndexer<string> FilePath { get; }

        public OptionIndexer<ChannelLayouts?> ChannelLayout { get; }

        public OptionIndexer<ColorFormats?> PixFmt { get; }

        public OptionIndexer<SampleFormats?> SampleFmt { get; }

        /// <summary>
        /// The keys that hold a value, in the order they were first set.
        /// </summary>
        public IReadOnlyList<string> Keys => order.ToList();

        public bool IsSet(string key) => values.ContainsKey(key);

        public object GetValue(string key) => values.TryGetValue(key, out var value) ? value : null;

        internal bool IsPath(string key) => paths.Contains(key) || Definitions.Find(key) is OptionDefFilePath;

        private readonly HashSet<string> paths = new HashSet<string>(StringComparer.Ordinal);

        /// <summary>
        /// Stores a value; null removes the key. A switch stores true or nothing.
        /// </summary>
        internal void SetValue(string key, object value, bool isSwitch, bool isPath)
        {
            if (value == null || (isSwitch && value is bool b && !b))
            {
                if (values.Remove(key))
                {
                    order.Remove(key);
                    switches.Remove(key);
                    paths.Remove(key);
                }

                return;
            }

            if (!values.ContainsKey(key))
            {
                order.Add(key);
            }

            values[key] = value;
            if (isSwitch) switches.Add(key); else switches.Remove(key);
            if (isPath) paths.Add(key); else paths.Remove(key);
        }

        /// <summary>
        /// The set options as (name, text) pairs in the order they were set; the text is null for
        /// a bare switch. Enum constants are written by the name their definition gives them.
        /// </summary>
        public IEnumerable<KeyValuePair<string, string>> GetArguments()
        {
            foreach (var key in order)
            {
                var value = values[key];
                var definition = Definitions.Find(key);
                if (switches.Contains(key) || (definition != null && definition.IsSwitch))
                {
                    if (value is bool set && !set)
                    {
                        continue;
                    }

                    yield return new KeyValuePair<string, string>(key, null);
                    continue;
                }

                var text = definition != null ? definition.FormatValue(value) : OptionDefBase.FormatInvariant(value);

                // A key like "init_hw_device2" is a second value of an option that ffmpeg takes more than once.
                var repeated = definition == null && key.EndsWith('2') && Definitions.Find(key[..^1]) != null;
                yield return new KeyValuePair<string, string>(repeated ? key[..^1] : key, text);
            }
        }

        public string BuildParameters() => ToString();

        public override string ToString() => string.Join(" ", GetArguments().Select(e => e.Value == null ? "-" + e.Key : "-" + e.Key + " " + e.Value));
    }
}
