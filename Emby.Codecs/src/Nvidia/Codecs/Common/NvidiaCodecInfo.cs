/*
 * Bundles what each Nvidia codec object needs from its device: a name, the device info whose text
 * doubles as the description, a tag built from the adapter index, the command generator and an
 * optional macro block limit. Adapter 1, for example, gives the tag cudaId1.
 */
using System.Globalization;
using Emby.Codecs.Nvidia.Interfaces;
using Emby.Server.MediaEncoding.Codecs.Common.Interfaces;

namespace Emby.Codecs.Nvidia.Codecs.Common
{
    public class NvidiaCodecInfo : INvidiaCodecInfo
    {
        public NvidiaCodecInfo(string name, INvidiaDeviceInfo deviceInfo, IVideoCodecCommands commandGenerator, int? maxMacroBlocks)
        {
            Name = name;
            DeviceInfo = deviceInfo;
            SecondaryCodecTag = string.Format(CultureInfo.InvariantCulture, "cudaId{0}", deviceInfo.Adapter);
            CommandGenerator = commandGenerator;
            MaxMacroBlocks = maxMacroBlocks;
        }

        public string Name { get; }
        public string Description => DeviceInfo.ToString();
        public INvidiaDeviceInfo DeviceInfo { get; }

        public string SecondaryCodecTag { get; }

        public IVideoCodecCommands CommandGenerator { get; }

        public int? MaxMacroBlocks { get; }
    }
}
