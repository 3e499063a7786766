using System.ComponentModel;

namespace Emby.TV.Dtv.Model.Options.Enums
{
    /// <summary>
    /// When dealing with multi-program transport streams, this option allows us to specify
    /// what program we intend to pick or decrypt.
    /// </summary>
    public enum ProgramFilterMethod
    {
        /// <summary>
        /// Takes the first available program that has all required streams.
        /// </summary>
        [Description("Pick first available")]
        PickFirst,

        /// <summary>
        /// Takes the program with a specific Pmt Pid.
        /// </summary>
        [Description("By PID")]
        ByPid,

        /// <summary>
        /// Takes the program with a specific program number.
        /// </summary>
        [Description("By Program Number")]
        ByProgramNumber,

        /// <summary>
        /// Takes the program with a specific program name.
        /// </summary>
        [Description("By Program Name")]
        ByProgramName
    }
}
