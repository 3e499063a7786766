/*
 * Declares the serializable rtmps input protocol and the enum that gives names to the integer
 * codes of the rtmp_live option.
 */
using Emby.Ffmpeg.Model.Features.Protocols;
using Emby.Ffmpeg.Model.Options.Collections;
using Emby.Ffmpeg.Model.Options.Definitions;
using System;
using System.ComponentModel;

namespace Emby.Ffmpeg.Lib.InputProtocols
{
	[Serializable]
	public sealed partial class rtmps : InputProtocolBase
	{
		/// <summary>
		/// The rtmp_live property casts these values to and from Options.Int, so each number must
		/// match an entry in its EnumValueCollection.
		/// </summary>
		public enum rtmp_liveEnum
		{
			[Description("Both")]
			any = -2,

			[Description("Live stream")]
			live = -1,

			[Description("Recorded stream")]
			recorded = 0,
		}
	}
}
