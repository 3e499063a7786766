#pragma warning disable 1591
using Emby.Ffmpeg.Model.Features.Muxers;
using Emby.Ffmpeg.Model.Options.Collections;

namespace Emby.Ffmpeg.Lib.Demuxers
{ 
    /// <summary>
    /// The 3DO STR demuxer. 
    /// </summary>
    [System.Serializable]
    public sealed class ThreeDoStrDemuxer : DemuxerBase
    {

        // ReSharper disable InconsistentNaming
#region Constants

        /// <summary>
        /// The key constant.
        /// </summary>
        private const string ConstKey = "3dostr";
        /// <summary>
        /// The description constant.
        /// </summary>
        private const string ConstDescription = "3DO STR";
#endregion
        // ReSharper restore InconsistentNaming

        /// <summary>
        /// Public Constructor.
        /// </summary>
        public ThreeDoStrDemuxer()
            : base(ConstKey, ConstDescription, ConstExtensions, OptionDefinitions)
        { }

        // ReSharper disable InconsistentNaming
#region Private Constants

        /// <summary>
        /// The extensions constant.
        /// </summary>
        // ReSharper disable once ArrangeStaticMemberQualifier
        private static readonly string[] ConstExtensions = new string[] {"str" };

#endregion
        // ReSharper restore InconsistentNaming

#region Option Definitions

        /// <summary>
        /// Gets the demuxers options definitions.
        /// </summary>
        public static OptionDefCollection OptionDefinitions { get; } = new OptionDefCollection();

#endregion
    }
}
#pragma warning restore 1591
