using System.Collections.Generic;
using System.Linq;
using Emby.Media.Common.Extensions;
using Emby.Media.Model.DiagnosticsModel;
using Emby.Media.Model.Enums;
using Emby.Media.Model.Types;
using Emby.Server.MediaEncoding.Codecs.Common.Helpers;
using MediaBrowser.Controller.Codecs;

namespace Emby.Server.MediaEncoding.Codecs;

/// <summary>
/// Implements a codec for ffmpeg
/// </summary>
public abstract class CodecBase : ICodecBase, ICodecInfoBase
{
    /// <summary>
    /// Holds the cached result of CalculateId, filled on the first read of Id.
    /// </summary>
    private string id;

    /// <summary>
    /// Gets the media type the codec is applied to.
    /// </summary>
    public abstract string MediaTypeName { get; }

    /// <summary>
    /// Gets a value indicating whether this codec is a codec to use in Emby or if it is there for information only.
    /// </summary>
    public abstract CodecDirections Direction { get; }

    /// <summary>
    /// Gets a value indicating what kind of codec this codec is.
    /// </summary>
    public abstract CodecKinds CodecKind { get; }

    /// <summary>
    /// Gets the main hardware framework codec.
    /// </summary>
    public abstract string? FrameworkCodec { get; }

    #region Implementation of ICodecInfoBase

    /// <summary>
    /// Gets the unique identifier.
    /// </summary>
    public virtual string Id
    {
        get
        {
            // The id is computed only once. Later changes to the properties that feed CalculateId
            // do not change Id.
            id ??= CalculateId();

            return id;
        }
    }

    /// <summary>
    /// Gets or sets the name.
    /// </summary>
    public string Name { get; set; }

    /// <summary>
    /// Gets or sets the description.
    /// </summary>
    public string Description { get; set; }

    /// <summary>
    /// Gets a value indicating whether this is hardware codec.
    /// </summary>
    public virtual bool IsHardwareCodec => true;

    /// <summary>
    /// Gets the secondary hardware framework.
    /// </summary>
    public virtual SecondaryFrameworks SecondaryFramework => SecondaryFrameworks.None;

    /// <summary>
    /// Gets the secondary hardware framework codec.
    /// </summary>
    public virtual string? SecondaryFrameworkCodec => null;

    /// <summary>
    /// Gets or sets the maximum instance count.
    /// </summary>
    public virtual int? MaxInstanceCount { get; set; }

    /// <summary>
    /// Gets or sets the maximum bitrate.
    /// </summary>
    public virtual BitRate? MaxBitRate { get; set; }

    /// <summary>
    /// Gets a value indicating whether this instance is enabled by default.
    /// </summary>
    public virtual bool IsEnabledByDefault => false;

    /// <summary>
    /// Gets the default priority. 0 (low) to 100 (high).
    /// </summary>
    public virtual int DefaultPriority => 0;

    #endregion

    /// <summary>
    /// Joins the non-empty id tags and framework codecs with "-". Null or empty parts are dropped
    /// before sanitising, and parts that sanitise to empty are dropped after, so no doubled "-"
    /// appears. For example, parts "k", "d", "x", "" and null give "k-d-x".
    /// </summary>
    protected string CalculateId()
    {
        // The null-forgiving operators only silence warnings, and the nulls are filtered out just
        // below.
        var parts = new List<string>
        {
            CodecKind.GetIdTag(),
            Direction.GetIdTag(),
            FrameworkCodec!,
            SecondaryFramework.GetIdTag(),
            SecondaryFrameworkCodec!
        }.Where(e => !string.IsNullOrEmpty(e));

        var cleaned = parts.Select(CodecHelper.SanitizeCodecIdPart).Where(e => !string.IsNullOrEmpty(e));

        return string.Join("-", cleaned);
    }
}
