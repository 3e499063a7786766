using Emby.Codecs.Vaapi.Interfaces;
using Emby.Server.MediaEncoding.Codecs.Common.Interfaces;

namespace Emby.Codecs.Vaapi.Codecs.Common
{
    /// <summary>
    /// Class VaapiCodecInfo.
    /// Implements the <see cref="IVaapiCodecInfo" />
    /// </summary>
    /// <seealso cref="IVaapiCodecInfo" />
    public class VaapiCodecInfo : IVaapiCodecInfo
    {
        /// <summary>
        /// Pairs one codec name with one device; the secondary tag is derived from that device and
        /// is fixed once the object is built.
        /// </summary>
        public VaapiCodecInfo(string name, ICodecDeviceInfo deviceInfo, IVideoCodecCommands commandGenerator)
        {
            Name = name;
            DeviceInfo = deviceInfo;
            // The tag comes only from the device id, e.g. DeviceId 22 gives "devid22", so two
            // devices with equal ids get equal tags.
            SecondaryCodecTag = string.Format("devid{0}", deviceInfo.DeviceId);
            CommandGenerator = commandGenerator;
        }

        /// <summary>
        /// Gets the secondary codec tag.
        /// </summary>
        /// <value>The secondary codec tag.</value>
        public string SecondaryCodecTag { get; }

        /// <summary>
        /// Gets the name.
        /// </summary>
        /// <value>The name.</value>
        public string Name { get; }

        /// <summary>
        /// Gets the description.
        /// </summary>
        /// <value>The description.</value>
        public string Description { get { return DeviceInfo.ToString(); } }

        /// <summary>
        /// Gets the device informatio.
        /// </summary>
        /// <value>The device informatio.</value>
        public ICodecDeviceInfo DeviceInfo { get; }

        /// <summary>
        /// Gets the command generator.
        /// </summary>
        /// <value>The command generator.</value>
        public IVideoCodecCommands CommandGenerator { get; }
    }
}
