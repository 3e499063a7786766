using System;

namespace Emby.Ffmpeg.Model.Options.Definitions
{
    /// <summary>
    /// A duration bound or default of an option, given either in seconds or as a TimeSpan.
    /// </summary>
    public readonly struct OptionDuration
    {
        public OptionDuration(double seconds)
        {
            Seconds = seconds;
        }

        public double Seconds { get; }

        public TimeSpan ToTimeSpan() => double.IsInfinity(Seconds) || Math.Abs(Seconds) > TimeSpan.MaxValue.TotalSeconds ? (Seconds < 0 ? TimeSpan.MinValue : TimeSpan.MaxValue) : TimeSpan.FromSeconds(Seconds);

        public static implicit operator OptionDuration(double seconds) => new OptionDuration(seconds);

        public static implicit operator OptionDuration(TimeSpan value) => new OptionDuration(value.TotalSeconds);

        public override string ToString() => Seconds.ToString(System.Globalization.CultureInfo.InvariantCulture);
    }
}
