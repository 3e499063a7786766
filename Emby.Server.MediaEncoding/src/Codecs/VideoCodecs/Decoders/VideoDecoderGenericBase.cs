/*
 * Base for decoders of codec types that are listed only to be shown as unsupported. The
 * constructor appends a not-supported marker to the given name, and Id is computed on first read
 * and then cached.
 */
#nullable disable

using System.Collections.Generic;
using System.Globalization;
using Emby.Media.Model.Types;
using Emby.Server.MediaEncoding.Codecs.Common.Interfaces;

namespace Emby.Server.MediaEncoding.Codecs.VideoCodecs.Decoders
{
    /// <summary>
    /// Common types of codecs, which are currently not supported, so need to be disabled.
    /// </summary>
    public abstract class VideoDecoderGenericBase : VideoDecoderBase
    {
        private string id;

        protected VideoDecoderGenericBase(string name, IVideoCodecCommands commandGenerator, IList<ProfileLevelInformation> profileAndLevelInformation, ICodecDeviceInfo codecDeviceInfo)
            : base(commandGenerator, profileAndLevelInformation, codecDeviceInfo)
        {
            Name = string.Format(
                CultureInfo.InvariantCulture,
                "{0} (currently not supported)",
                name);
        }

        public override string Id
        {
            get
            {
                // CalculateId runs at most once per instance, unless it returns null, in which
                // case it runs again on the next read.
                if (id == null)
                {
                    id = CalculateId();
                }

                return id;
            }
        }
    }
}
