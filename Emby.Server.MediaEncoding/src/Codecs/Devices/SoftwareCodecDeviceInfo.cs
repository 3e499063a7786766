/*
 * Supplies the one CPU device that software codecs share: the private constructor lets Default be
 * the only instance, and that instance has no extra capabilities, no hardware framework and is
 * active.
 */
using Emby.Media.Model.Enums;

namespace Emby.Server.MediaEncoding.Codecs.Devices
{
    /// <summary>
    /// The CPU, on which the software codecs run.
    /// </summary>
    public sealed class SoftwareCodecDeviceInfo : CodecDeviceInfoBase
    {
        public static readonly SoftwareCodecDeviceInfo Default = new SoftwareCodecDeviceInfo();

        private SoftwareCodecDeviceInfo()
            : base(CodecDeviceCapabilities.None)
        {
            Name = "Software";
            Desription = "Software codecs (CPU)";
            IsActive = true;
        }

        public override SecondaryFrameworks HardwareContextFramework => SecondaryFrameworks.None;
    }
}
