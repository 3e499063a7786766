/*
 * Base for editable per-encoder option sets that take their editor title and description from the
 * encoder they are bound to. Initialize binds the encoder and checks its type, and it must run
 * before title and description yield anything, since both are null until then.
 */
using MediaBrowser.Model.LocalizationAttributes;
using MediaBrowser.Model.Attributes;
using Emby.Server.MediaEncoding.Codecs.VideoCodecs.Encoders;
using Emby.Resources;
using Emby.Web.GenericEdit;
using Emby.Media.Common.Extensions;
using System.ComponentModel;
using Emby.Media.Model.Enums;
using System;
namespace Emby.Server.MediaEncoding.Codecs.VideoCodecs.Parameters;



using Resources = Emby.Resources.Resources;
public abstract class EncoderParametersBase : EditableOptionsBase
{
    protected abstract Type EncoderType { get; }

    public override string EditorTitle => VideoEncoder?.Name;

    /// <summary>
    /// A null or empty encoder description is reported as null rather than as an empty string.
    /// </summary>
    public override string? EditorDescription => VideoEncoder?.Description.IsNotEmpty() == true
        ? VideoEncoder?.Description
        : null;

    protected virtual VideoEncoderBase? VideoEncoder { get; private set; }

    internal void Initialize(VideoEncoderBase videoEncoder)
    {
        // The comparison is exact, so an encoder of a subclass of the expected type is rejected as
        // well.
        if (videoEncoder.GetType() != EncoderType)
        {
            throw new ArgumentException(Resources.EncoderParametersBase__Invalid_encoder_type, nameof(videoEncoder));
        }

        VideoEncoder = videoEncoder;
    }
}
