/*
 * Describes a demuxer with key "kux" and the single extension "kux". The constructor hands its
 * key, description, extension list and static option definitions to DemuxerBase. Each of the four
 * properties reads and writes one entry of the inherited Options stores by name, so each name
 * string must match an entry in OptionDefinitions. OptionDefinitions is a static initializer, so
 * it is built before any constructor passes it to the base.
 */
#region

using System;
using System.ComponentModel;
using Emby.Ffmpeg.Model.Enums;
using Emby.Ffmpeg.Model.Features.Muxers;
using Emby.Ffmpeg.Model.Options.Collections;
using Emby.Ffmpeg.Model.Options.Definitions;

#endregion

namespace Emby.Ffmpeg.Lib.Demuxers;
/// <summary>Class YouKuKuxDemuxer.</summary>
/// <seealso cref="DemuxerBase" />
[Serializable]
public sealed class YouKuKuxDemuxer : DemuxerBase
{
    #region Constants

    /// <summary>The key.</summary>
    private const string ConstKey = "kux";

    /// <summary>The description.</summary>
    private const string ConstDescription = "KUX (YouKu)";

    /// <summary>The extensions.</summary>
    private static readonly string[] ConstExtensions =
    {
        ConstKey
    };

    /// <summary>The flags1.</summary>
    private const AvOptionFlags ConstFlags1 = AvOptionFlags.Decoding | AvOptionFlags.Decoding;

    /// <summary>The flags2.</summary>
    private const AvOptionFlags ConstFlags2 = AvOptionFlags.Decoding
                                              | AvOptionFlags.Decoding
                                              | AvOptionFlags.Decoding;

    #endregion

    #region  Constructors

    /// <summary>Initializes a new instance of the <see cref="YouKuKuxDemuxer" /> class.</summary>
    public YouKuKuxDemuxer() : base(ConstKey, ConstDescription, ConstExtensions, OptionDefinitions)
    {
    }

    #endregion

    #region Properties

    /// <summary>Gets or sets the flv_metadata.</summary>
    /// <value>The flv_metadata.</value>
    [Description("Allocate streams according to the onMetaData array")]
    [DefaultValue(false)]
    public bool? flv_metadata
    {
        // This name string must stay identical to the one in the matching OptionDefBool, since the
        // property and its definition are linked only by this text.
        get => Options.Bool["flv_metadata"];
        // Writes to the same boolean entry the getter reads, so the property keeps no value of its
        // own.
        set => Options.Bool["flv_metadata"] = value;
    }

    /// <summary>Gets or sets the flv_full_metadata.</summary>
    /// <value>The flv_full_metadata.</value>
    [Description("Dump full metadata of the onMetadata")]
    [DefaultValue(false)]
    public bool? flv_full_metadata
    {
        // Uses the boolean store again, keyed by a second name that must match its definition,
        // which has default false.
        get => Options.Bool["flv_full_metadata"];
        // Goes into the same entry the getter above reads.
        set => Options.Bool["flv_full_metadata"] = value;
    }

    /// <summary>Gets or sets the flv_ignore_prevtag.</summary>
    /// <value>The flv_ignore_prevtag.</value>
    [Description("Ignore the Size of previous tag")]
    [DefaultValue(false)]
    public bool? flv_ignore_prevtag
    {
        // The third boolean option; as above, the getter and setter share one name.
        get => Options.Bool["flv_ignore_prevtag"];
        // Writes that shared entry.
        set => Options.Bool["flv_ignore_prevtag"] = value;
    }

    /// <summary>Gets or sets the missing_streams.</summary>
    /// <value>The missing_streams.</value>
    [Description("The missing_streams")]
    [DefaultValue(0)]
    public int? missing_streams
    {
        // Reads the integer store, not the boolean one, under the name whose definition has
        // default 0 and range 0 to 255.
        get => Options.Int["missing_streams"];
        // Stores the nullable int as given; the 0 to 255 range appears only in the definition, and
        // this setter does not check it.
        set => Options.Int["missing_streams"] = value;
    }

    /// <summary>Gets or sets the option definitions.</summary>
    /// <value>The option definitions.</value>
    public static OptionDefCollection OptionDefinitions { get; } = new()
    {
        new OptionDefBool("flv_metadata", "Allocate streams according to the onMetaData array", false, "False",
            ConstFlags1),
        new OptionDefBool("flv_full_metadata", "Dump full metadata of the onMetadata", false, "False", ConstFlags1),
        new OptionDefBool("flv_ignore_prevtag", "Ignore the Size of previous tag", false, "False", ConstFlags1),
        new OptionDefInt("missing_streams", "", 0, ConstFlags2, 0, 255)
    };
    #endregion
}
