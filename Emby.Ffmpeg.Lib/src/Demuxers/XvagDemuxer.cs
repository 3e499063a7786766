#pragma warning disable 1591
using Emby.Ffmpeg.Model.Features.Muxers;
using Emby.Ffmpeg.Model.Options.Collections;

namespace Emby.Ffmpeg.Lib.Demuxers
{ 
    /// <summary>
    /// The Sony PS3 XVAG demuxer. 
    /// </summary>
    [System.Serializable]
    public sealed class XvagDemuxer : DemuxerBase
    {

        // ReSharper disable InconsistentNaming
#region Constants

        /// <summary>
        /// The key constant.
        /// </summary>
        private const string ConstKey = "xvag";
        /// <summary>
        /// The description constant.
        /// </summary>
        private const string ConstDescription = "Sony PS3 XVAG";
#endregion
        // ReSharper restore InconsistentNaming

        /// <summary>
        /// Public Constructor.
        /// </summary>
        public XvagDemuxer()
            : base(ConstKey, ConstDescription, ConstExtensions, OptionDefinitions)
        { }

        // ReSharper disable InconsistentNaming
#region Private Constants

        /// <summary>
        /// The extensions constant.
        /// </summary>
        // ReSharper disable once ArrangeStaticMemberQualifier
        private static readonly string[] ConstExtensions = new string[] {"xvag" };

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
