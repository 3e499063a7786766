using Emby.Media.Model.Enums;
using Emby.Server.MediaEncoding.Codecs.Common.Interfaces;
using Emby.Server.MediaEncoding.Codecs.Devices;

namespace Emby.Codecs.Vaapi.Codecs.Common
{
    /// <summary>
    /// Class VaapiLegacyDeviceInfo.
    /// Implements the <see cref="CodecDeviceInfoBase" />
    /// </summary>
    /// <seealso cref="CodecDeviceInfoBase" />
    public class VaapiLegacyDeviceInfo : CodecDeviceInfoBase
    {
        /// <summary>
        /// Fixed description used without detected device data: adapter 0, ids 0, and one render
        /// node path for every path field.
        /// </summary>
        public VaapiLegacyDeviceInfo(ICodecDeviceCapabilities capabilities) : base(capabilities)
        {
            Adapter = 0;
            DeviceId = 0; // Will not know putting in dummy
            VendorId = 0;// Will not know putting in dummy
            DeviceIdentifier = "/dev/dri/renderD128";
            Name = "VAAPI Device"; 
            DevPath = "/dev/dri/renderD128";
            DrmNode = "/dev/dri/renderD128";
            // Always active, since there is no enabled flag to check.
            IsActive = true;
            Desription = "Default device";
            HardwareContextFramework = SecondaryFrameworks.VaApi;
        }

        /// <summary>
        /// Gets the hardware context framework.
        /// </summary>
        /// <value>The hardware context framework.</value>
        public override SecondaryFrameworks HardwareContextFramework { get; }

        public bool IsActive { get; }


        public override string ToString()
        {
            return Desription;
        }
    }
}
