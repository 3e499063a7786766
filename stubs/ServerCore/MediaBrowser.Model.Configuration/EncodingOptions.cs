// Stand-in for the server core: the transcoding settings (members are added as callers need them).
namespace MediaBrowser.Model.Configuration
{
    public class EncodingOptions
    {
        /// <summary>Empty: the transcoding-temp folder in the server's temp folder.</summary>
        public string TranscodingTempPath { get; set; }

        public bool EnableThrottling { get; set; }

        public ThrottlingMethod ThrottlingMethod { get; set; } = ThrottlingMethod.BySegmentRequest;

        /// <summary>Gain applied when audio is mixed down to fewer channels.</summary>
        public double DownMixAudioBoost { get; set; } = 2;

        public bool EnableHardwareToneMapping { get; set; } = true;

        public bool EnableSoftwareToneMapping { get; set; } = true;

        public bool EnableSubtitleExtraction { get; set; } = true;

        public HardwareAccelerationMode HardwareAccelerationMode { get; set; } = HardwareAccelerationMode.Advanced;

        public HardwareAccelerationMode GetAccelerationMode() => HardwareAccelerationMode;
    }
}
