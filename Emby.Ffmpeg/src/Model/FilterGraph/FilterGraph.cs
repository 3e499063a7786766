using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using Emby.Ffmpeg.Model.Features.Filters;
using Emby.Ffmpeg.Model.Features.Filters.Pins;
using Emby.Ffmpeg.Model.Interfaces;

namespace Emby.Ffmpeg.Model.FilterGraph
{
    /// <summary>
    /// The filters of a command and the links into their inputs, rendered as one -filter_complex
    /// graph: "[0:v:0]scale=w=1280[f0];[f0]yadif[f1]".
    /// </summary>
    public class FilterGraph
    {
        private readonly List<FilterInstance> filters = new List<FilterInstance>();
        private readonly Dictionary<InputPin, IStreamSource> links = new Dictionary<InputPin, IStreamSource>();

        public IReadOnlyList<FilterInstance> Filters => filters.AsReadOnly();

        public int Count => filters.Count;

        /// <summary>
        /// Adds a filter whose first input is fed from the source (none when it is null).
        /// </summary>
        public FilterInstance<T> AddFilter<T>(T filter, IStreamSource source) where T : FilterBase
        {
            if (filter == null)
            {
                throw new ArgumentNullException(nameof(filter));
            }

            if (filters.Any(e => ReferenceEquals(e.FilterBase, filter)))
            {
                throw new InvalidOperationException($"The filter {filter.Key} is already in the graph");
            }

            var instance = new FilterInstance<T>(filter, filters.Count);
            filters.Add(instance);
            if (source != null && filter.Inputs.Count > 0)
            {
                Connect(source, filter.Inputs[0]);
            }

            return instance;
        }

        public void Connect(IStreamSource source, InputPin pin)
        {
            if (pin == null)
            {
                throw new ArgumentNullException(nameof(pin));
            }

            links[pin] = source;
        }

        public void Disconnect(InputPin pin) => links.Remove(pin);

        public IStreamSource GetSource(InputPin pin) => pin != null && links.TryGetValue(pin, out var source) ? source : null;

        /// <summary>
        /// Gives each filter output its link label ("f2" for the first output of filter 2,
        /// "f2_1" for its second).
        /// </summary>
        internal void AssignLabels()
        {
            foreach (var instance in filters)
            {
                for (var i = 0; i < instance.Outputs.Count; i++)
                {
                    instance.Outputs[i].SourceLabel = string.Format(CultureInfo.InvariantCulture, i == 0 ? "f{0}" : "f{0}_{1}", instance.Index, i);
                }
            }
        }

        /// <summary>
        /// The graph text, or null when the graph holds no filter. An output that nothing reads
        /// is left unlabelled.
        /// </summary>
        internal string Render(ISet<IStreamSource> usedSources)
        {
            if (filters.Count == 0)
            {
                return null;
            }

            AssignLabels();
            var used = new HashSet<IStreamSource>(links.Values.Where(e => e != null));
            used.UnionWith(usedSources);

            var parts = new List<string>();
            foreach (var instance in filters)
            {
                var text = string.Concat(instance.Inputs.Select(pin => GetSource(pin) is IStreamSource source ? "[" + source.SourceLabel + "]" : string.Empty));
                text += instance.FilterName;
                var options = instance.FilterBase.Options.GetArguments().Select(e => e.Key + "=" + EscapeValue(e.Value ?? "1")).ToList();
                if (options.Count > 0)
                {
                    text += "=" + string.Join(":", options);
                }

                text += string.Concat(instance.Outputs.Where(pin => used.Contains(pin)).Select(pin => "[" + pin.SourceLabel + "]"));
                parts.Add(text);
            }

            return string.Join(";", parts);
        }

        /// <summary>
        /// A value holding a character that the graph syntax reads ('\'', ':', ',', ';', '[', ']',
        /// '=', '\\' or a space) is put in single quotes.
        /// </summary>
        private static string EscapeValue(string value)
        {
            if (value.IndexOfAny(new[] { '\'', ':', ',', ';', '[', ']', '=', '\\', ' ' }) < 0)
            {
                return value;
            }

            return "'" + value.Replace("'", "'\\''") + "'";
        }
    }
}
