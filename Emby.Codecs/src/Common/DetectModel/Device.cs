/*
 * One detected device: its index, name and hardware details, with the decoders, encoders and
 * filters found on it and any error.
 */
using Emby.Codecs.Common.DetectModel;

namespace Emby.Codecs.Common.DetectModel
{
    public class Device
    {
        /// <summary>
        /// Not nullable, so it reads as 0 when absent; NvidiaDeviceInfo uses it as the adapter
        /// number.
        /// </summary>
        public int DeviceIndex { get; set; }
        public string? Name { get; set; }
        public DeviceInfo? DeviceInfo { get; set; }

        public Decoder[]? Decoders { get; set; }
        public Encoder[]? Encoders { get; set; }
        public Filter[]? Filters { get; set; }
        public Error? Error { get; set; }
    }
}
