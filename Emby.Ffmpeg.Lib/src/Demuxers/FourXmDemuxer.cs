#pragma warning disable 1591
using Emby.Ffmpeg.Model.Features.Muxers;
using Emby.Ffmpeg.Model.Options.Collections;

namespace Emby.Ffmpeg.Lib.Demuxers
{ 
    /// <summary>
    /// The 4X Technologies demuxer. 
    /// </summary>
    [System.Serializable]
    public sealed class FourXmDemuxer : DemuxerBase
    {

        // ReSharper disable InconsistentNaming
#region Constants

        /// <summary>
        /// The key constant.
        /// </summary>
        private const string ConstKey = "4xm";
        /// <summary>
        /// The description constant.
        /// </summary>
        private const string ConstDescription = "4X Technologies";
#endregion
        // ReSharper restore InconsistentNaming

        /// <summary>
        /// Public Constructor.
        /// </summary>
        public FourXmDemuxer()
            : base(ConstKey, ConstDescription, ConstExtensions, OptionDefinitions)
        { }

        // ReSharper disable InconsistentNaming
#region Private Constants

        /// <summary>
        /// The extensions constant.
        /// </summary>
        // ReSharper disable once ArrangeStaticMemberQualifier
        private static readonly string[] ConstExtensions = new string[] { };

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
