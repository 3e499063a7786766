using System;
using System.Globalization;

namespace Emby.Hls.Model.Playlists
{
    /// <summary>A playlist tag that is written only when enabled.</summary>
    public class HlsTag
    {
        public bool IsEnabled { get; set; }
    }

    /// <summary>A tag with one value; setting the value enables it.</summary>
    public class HlsValueTag<T> : HlsTag
    {
        private T value;

        public T Value
        {
            get => value;
            set { this.value = value; IsEnabled = true; }
        }
    }

    public class HlsExtInfTag
    {
        public TimeSpan Duration { get; set; }
    }

    public class HlsProgramDateTimeTag : HlsTag
    {
        public DateTimeOffset DateTimeValue { get; set; }
    }

    public class HlsStreamInfTag : HlsTag
    {
        public HlsValueTag<ulong> Bandwidth { get; } = new();

        public string Uri { get; set; }
    }

    internal static class HlsFormat
    {
        public static string Number(double value) => value.ToString("0.000", CultureInfo.InvariantCulture);
    }
}
