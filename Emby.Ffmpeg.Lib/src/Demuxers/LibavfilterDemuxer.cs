#region

using System;
using System.ComponentModel;
using Emby.Ffmpeg.Model.Enums;
using Emby.Ffmpeg.Model.Features.Muxers;
using Emby.Ffmpeg.Model.Options.Collections;
using Emby.Ffmpeg.Model.Options.Definitions;

#endregion

namespace Emby.Ffmpeg.Lib.Demuxers;

/// <summary>Class LibavfilterDemuxer.</summary>
/// <seealso cref="DemuxerBase" />
[Serializable]
public sealed class LibavfilterDemuxer : DemuxerBase
{
    #region Constants

    /// <summary>The key.</summary>
    private const string ConstKey = "lavfi";

    /// <summary>The description.</summary>
    private const string ConstDescription = "Libavfilter virtual input device";

    /// <summary>The extensions.</summary>
    private static readonly string[] ConstExtensions =
    {
    };

    /// <summary>The flags1.</summary>
    private const AvOptionFlags ConstFlags1 = AvOptionFlags.Decoding;

    #endregion

    #region  Constructors

    /// <summary>Initializes a new instance of the <see cref="LibavfilterDemuxer" /> class.</summary>
    public LibavfilterDemuxer() : base(ConstKey, ConstDescription, ConstExtensions, OptionDefinitions)
    {
    }

    #endregion

    #region Properties

    /// <summary>Gets or sets the graph.</summary>
    /// <value>The graph.</value>
    [Description("Set libavfilter graph")]
    public string graph
    {
        // All three options are strings with no default. Graph and graph_file are separate keys,
        // and nothing here stops both from being set.
        get => Options.String["graph"];
        set => Options.String["graph"] = value;
    }

    /// <summary>Gets or sets the graph_file.</summary>
    /// <value>The graph_file.</value>
    [Description("Set libavfilter graph filename")]
    public string graph_file
    {
        // Names a file rather than holding the graph text itself. The key must match its entry in
        // OptionDefinitions.
        get => Options.String["graph_file"];
        set => Options.String["graph_file"] = value;
    }

    /// <summary>Gets or sets the dumpgraph.</summary>
    /// <value>The dumpgraph.</value>
    [Description("Dump graph to stderr")]
    public string dumpgraph
    {
        // Typed as a string rather than a bool because its definition is an OptionDefString, so
        // any value is carried as text.
        get => Options.String["dumpgraph"];
        set => Options.String["dumpgraph"] = value;
    }

    /// <summary>Gets or sets the option definitions.</summary>
    /// <value>The option definitions.</value>
    public static OptionDefCollection OptionDefinitions { get; } = new()
    {
        new OptionDefString("graph", "set libavfilter graph", null, ConstFlags1),
        new OptionDefString("graph_file", "set libavfilter graph filename", null, ConstFlags1),
        new OptionDefString("dumpgraph", "dump graph to stderr", null, ConstFlags1)
    };
    #endregion
}
