namespace Emby.Ffmpeg.Lib.VideoFilters
{
using System;
using System.Linq;
using System.ComponentModel;

using Emby.Ffmpeg.Model;
using Emby.Ffmpeg.Model.Enums;
using Emby.Ffmpeg.Model.Features.Filters;
using Emby.Ffmpeg.Model.Features.Filters.Pins;
using Emby.Ffmpeg.Model.Options.Collections;
using Emby.Ffmpeg.Model.Options.Constants;
using Emby.Ffmpeg.Model.Options.Definitions;
using Emby.Ffmpeg.Model.Options.Custom;
using Emby.Ffmpeg.Model.Reports;

/// <summary>
/// Convert 360 projection of video.
/// </summary>
[Serializable]
public sealed class v360 : VideoFilterBase
{
	#region Constructors

	/// <summary>
	/// Instantiates and prepares a new v360 filter.
	/// </summary>
	public v360()
	: base("v360", "Convert 360 projection of video", ConstInputs, ConstOutputs, ConstSliceThreading, ConstTimeline, ConstCommands, OptionDefinitions)
	{
	}

	#endregion
	#region Constants

	/// <summary>
	/// This is the same flag combination that each entry in OptionDefinitions writes out inline.
	/// Those entries do not read this constant, so changing the flags for the options means editing
	/// the entries themselves.
	/// </summary>
	private const AvOptionFlags ConstFlags1 = AvOptionFlags.Video | AvOptionFlags.Filtering;

	/// <summary>
	/// This is the FFmpeg filter name, matching the class name. The constructor passes "v360" as a
	/// literal, not this constant, so a rename must change both.
	/// </summary>
	private const string ConstKey = "v360";
	/// <summary>
	/// The constructor passes this text as a literal too, so keep the two in step.
	/// </summary>
	private const string ConstDescription = "Convert 360 projection of video";

	/// <summary>
	/// Static fields initialize in textual order before any instance constructor runs, so this
	/// array exists when the constructor hands it to the base class. It is read once during type
	/// initialization, and every v360 instance is built with this same array reference, not its own
	/// copy.
	/// </summary>
	private static readonly InputPin[] ConstInputs = Inputs;
	/// <summary>
	/// Read once during type initialization, like the inputs above. All instances share this one
	/// array reference.
	/// </summary>
	private static readonly OutputPin[] ConstOutputs = Outputs;

	/// <summary>
	/// Passed to the base class to mark the filter as able to split each frame across threads.
	/// </summary>
	private const bool ConstSliceThreading = true;
	/// <summary>
	/// Passed to the base class to mark the filter as having no timeline support. FFmpeg's
	/// per-frame enable expression therefore does not apply to it.
	/// </summary>
	private const bool ConstTimeline = false;
	/// <summary>
	/// Passed to the base class to declare that the filter accepts no runtime commands. Options set
	/// here stay fixed once the filter is built.
	/// </summary>
	private const bool ConstCommands = false;

	#endregion

	#region Properties

	/// <summary>
	/// Gets the option definitions for the v360 filter.
	/// </summary>
	public static OptionDefCollection OptionDefinitions { get; } = new OptionDefCollection()
		.Add(new AvOptionDef("input", new AvOption(AvOptionType.Int, "set input projection", AvOptionFlags.Video | AvOptionFlags.Filtering), defValue: inputEnum.equirect, Enum.GetValues(typeof(inputEnum)).Cast<inputEnum>().Select(x => (object)x), constants: new DefConstants(typeof(inputEnum))))
		.Add(new AvOptionDef("output", new AvOption(AvOptionType.Int, "set output projection", AvOptionFlags.Video | AvOptionFlags.Filtering), defValue: outputEnum.Cubemap3x2, Enum.GetValues(typeof(outputEnum)).Cast<outputEnum>().Select(x => (object)x), constants: new DefConstants(typeof(outputEnum))))
		.Add(new AvOptionDef("interp", new AvOption(AvOptionType.Int, "set interpolation method", AvOptionFlags.Video | AvOptionFlags.Filtering), defValue: interpEnum.linear, Enum.GetValues(typeof(interpEnum)).Cast<interpEnum>().Select(x => (object)x), constants: new DefConstants(typeof(interpEnum))))
		.Add(new AvOptionDef("w", new AvOption(AvOptionType.Int, "output width", AvOptionFlags.Video | AvOptionFlags.Filtering), defValue: 0, min: 0, max: 16384))
		.Add(new AvOptionDef("h", new AvOption(AvOptionType.Int, "output height", AvOptionFlags.Video | AvOptionFlags.Filtering), defValue: 0, min: 0, max: 16384))
		.Add(new AvOptionDef("in_stereo", new AvOption(AvOptionType.Int, "input stereo format", AvOptionFlags.Video | AvOptionFlags.Filtering), defValue: in_stereoEnum.TwoDMono, Enum.GetValues(typeof(in_stereoEnum)).Cast<in_stereoEnum>().Select(x => (object)x), constants: new DefConstants(typeof(in_stereoEnum))))
		.Add(new AvOptionDef("out_stereo", new AvOption(AvOptionType.Int, "output stereo format", AvOptionFlags.Video | AvOptionFlags.Filtering), defValue: out_stereoEnum.TwoDMono, Enum.GetValues(typeof(out_stereoEnum)).Cast<out_stereoEnum>().Select(x => (object)x), constants: new DefConstants(typeof(out_stereoEnum))))
		.Add(new AvOptionDef("in_forder", new AvOption(AvOptionType.String, "input cubemap face order", AvOptionFlags.Video | AvOptionFlags.Filtering)))
		.Add(new AvOptionDef("out_forder", new AvOption(AvOptionType.String, "output cubemap face order", AvOptionFlags.Video | AvOptionFlags.Filtering)))
		.Add(new AvOptionDef("in_frot", new AvOption(AvOptionType.String, "input cubemap face rotation", AvOptionFlags.Video | AvOptionFlags.Filtering)))
		.Add(new AvOptionDef("out_frot", new AvOption(AvOptionType.String, "output cubemap face rotation", AvOptionFlags.Video | AvOptionFlags.Filtering)))
		.Add(new AvOptionDef("in_pad", new AvOption(AvOptionType.Float, "percent input cubemap pads", AvOptionFlags.Video | AvOptionFlags.Filtering), defValue: 0.000000, min: 0.000000, max: 1.000000))
		.Add(new AvOptionDef("out_pad", new AvOption(AvOptionType.Float, "percent output cubemap pads", AvOptionFlags.Video | AvOptionFlags.Filtering), defValue: 0.000000, min: 0.000000, max: 1.000000))
		.Add(new AvOptionDef("fin_pad", new AvOption(AvOptionType.Int, "fixed input cubemap pads", AvOptionFlags.Video | AvOptionFlags.Filtering), defValue: 0, min: 0, max: 100))
		.Add(new AvOptionDef("fout_pad", new AvOption(AvOptionType.Int, "fixed output cubemap pads", AvOptionFlags.Video | AvOptionFlags.Filtering), defValue: 0, min: 0, max: 100))
		.Add(new AvOptionDef("yaw", new AvOption(AvOptionType.Float, "yaw rotation", AvOptionFlags.Video | AvOptionFlags.Filtering), defValue: 0.000000, min: -360.000000, max: 360.000000))
		.Add(new AvOptionDef("pitch", new AvOption(AvOptionType.Float, "pitch rotation", AvOptionFlags.Video | AvOptionFlags.Filtering), defValue: 0.000000, min: -360.000000, max: 360.000000))
		.Add(new AvOptionDef("roll", new AvOption(AvOptionType.Float, "roll rotation", AvOptionFlags.Video | AvOptionFlags.Filtering), defValue: 0.000000, min: -360.000000, max: 360.000000))
		.Add(new AvOptionDef("rorder", new AvOption(AvOptionType.String, "rotation order", AvOptionFlags.Video | AvOptionFlags.Filtering)))
		.Add(new AvOptionDef("h_fov", new AvOption(AvOptionType.Float, "output horizontal field of view", AvOptionFlags.Video | AvOptionFlags.Filtering), defValue: 90.000000, min: 0.000000, max: 360.000000))
		.Add(new AvOptionDef("v_fov", new AvOption(AvOptionType.Float, "output vertical field of view", AvOptionFlags.Video | AvOptionFlags.Filtering), defValue: 45.000000, min: 0.000000, max: 360.000000))
		.Add(new AvOptionDef("d_fov", new AvOption(AvOptionType.Float, "output diagonal field of view", AvOptionFlags.Video | AvOptionFlags.Filtering), defValue: 0.000000, min: 0.000000, max: 362.000000))
		.Add(new AvOptionDef("h_flip", new AvOption(AvOptionType.Bool, "flip out video horizontally", AvOptionFlags.Video | AvOptionFlags.Filtering), defValue: false))
		.Add(new AvOptionDef("v_flip", new AvOption(AvOptionType.Bool, "flip out video vertically", AvOptionFlags.Video | AvOptionFlags.Filtering), defValue: false))
		.Add(new AvOptionDef("d_flip", new AvOption(AvOptionType.Bool, "flip out video indepth", AvOptionFlags.Video | AvOptionFlags.Filtering), defValue: false))
		.Add(new AvOptionDef("ih_flip", new AvOption(AvOptionType.Bool, "flip in video horizontally", AvOptionFlags.Video | AvOptionFlags.Filtering), defValue: false))
		.Add(new AvOptionDef("iv_flip", new AvOption(AvOptionType.Bool, "flip in video vertically", AvOptionFlags.Video | AvOptionFlags.Filtering), defValue: false))
		.Add(new AvOptionDef("in_trans", new AvOption(AvOptionType.Bool, "transpose video input", AvOptionFlags.Video | AvOptionFlags.Filtering), defValue: false))
		.Add(new AvOptionDef("out_trans", new AvOption(AvOptionType.Bool, "transpose video output", AvOptionFlags.Video | AvOptionFlags.Filtering), defValue: false))
		.Add(new AvOptionDef("ih_fov", new AvOption(AvOptionType.Float, "input horizontal field of view", AvOptionFlags.Video | AvOptionFlags.Filtering), defValue: 0.000000, min: 0.000000, max: 360.000000))
		.Add(new AvOptionDef("iv_fov", new AvOption(AvOptionType.Float, "input vertical field of view", AvOptionFlags.Video | AvOptionFlags.Filtering), defValue: 0.000000, min: 0.000000, max: 360.000000))
		.Add(new AvOptionDef("id_fov", new AvOption(AvOptionType.Float, "input diagonal field of view", AvOptionFlags.Video | AvOptionFlags.Filtering), defValue: 0.000000, min: 0.000000, max: 360.000000))
		.Add(new AvOptionDef("h_offset", new AvOption(AvOptionType.Float, "output horizontal off-axis offset", AvOptionFlags.Video | AvOptionFlags.Filtering), defValue: 0.000000, min: -1.000000, max: 1.000000))
		.Add(new AvOptionDef("v_offset", new AvOption(AvOptionType.Float, "output vertical off-axis offset", AvOptionFlags.Video | AvOptionFlags.Filtering), defValue: 0.000000, min: -1.000000, max: 1.000000))
		.Add(new AvOptionDef("alpha_mask", new AvOption(AvOptionType.Bool, "build mask in alpha plane", AvOptionFlags.Video | AvOptionFlags.Filtering), defValue: false))
		.Add(new AvOptionDef("reset_rot", new AvOption(AvOptionType.Bool, "reset rotation", AvOptionFlags.Video | AvOptionFlags.Filtering), defValue: false))
	;
	#endregion

	#region Indexer Properties

	/// <summary>
	/// Gets or sets the input projection.
	/// </summary>
	[Description("Set input projection")]
	[DefaultValue(0)]
	public inputEnum? input { get => (inputEnum?)Options.Int["input"]; set => Options.Int["input"] = (int?)value; }

	/// <summary>
	/// Gets or sets the output projection.
	/// </summary>
	[Description("Set output projection")]
	[DefaultValue(1)]
	public outputEnum? output { get => (outputEnum?)Options.Int["output"]; set => Options.Int["output"] = (int?)value; }

	/// <summary>
	/// Gets or sets the interpolation method.
	/// </summary>
	[Description("Set interpolation method")]
	[DefaultValue(1)]
	public interpEnum? interp { get => (interpEnum?)Options.Int["interp"]; set => Options.Int["interp"] = (int?)value; }

	/// <summary>
	/// Gets or sets the output width.
	/// </summary>
	[Description("Output width")]
	[DefaultValue(0)]
	public int? OutputWidth { get => Options.Int["w"]; set => Options.Int["w"] = value; }

	/// <summary>
	/// Gets or sets the output height.
	/// </summary>
	[Description("Output height")]
	[DefaultValue(0)]
	public int? OutputHeight { get => Options.Int["h"]; set => Options.Int["h"] = value; }

	/// <summary>
	/// Gets or sets the input stereo format.
	/// </summary>
	[Description("Input stereo format")]
	[DefaultValue(0)]
	public in_stereoEnum? in_stereo { get => (in_stereoEnum?)Options.Int["in_stereo"]; set => Options.Int["in_stereo"] = (int?)value; }

	/// <summary>
	/// Gets or sets the output stereo format.
	/// </summary>
	[Description("Output stereo format")]
	[DefaultValue(0)]
	public out_stereoEnum? out_stereo { get => (out_stereoEnum?)Options.Int["out_stereo"]; set => Options.Int["out_stereo"] = (int?)value; }

	/// <summary>
	/// Gets or sets the input cubemap face order.
	/// </summary>
	[Description("Input cubemap face order")]
	[DefaultValue(null)]
	public string in_forder { get => Options.String["in_forder"]; set => Options.String["in_forder"] = value; }

	/// <summary>
	/// Gets or sets the output cubemap face order.
	/// </summary>
	[Description("Output cubemap face order")]
	[DefaultValue(null)]
	public string out_forder { get => Options.String["out_forder"]; set => Options.String["out_forder"] = value; }

	/// <summary>
	/// Gets or sets the input cubemap face rotation.
	/// </summary>
	[Description("Input cubemap face rotation")]
	[DefaultValue(null)]
	public string in_frot { get => Options.String["in_frot"]; set => Options.String["in_frot"] = value; }

	/// <summary>
	/// Gets or sets the output cubemap face rotation.
	/// </summary>
	[Description("Output cubemap face rotation")]
	[DefaultValue(null)]
	public string out_frot { get => Options.String["out_frot"]; set => Options.String["out_frot"] = value; }

	/// <summary>
	/// Gets or sets the percent input cubemap pads.
	/// </summary>
	[Description("Percent input cubemap pads")]
	[DefaultValue(0)]
	public float? InputPad { get => Options.Float["in_pad"]; set => Options.Float["in_pad"] = value; }

	/// <summary>
	/// Gets or sets the percent output cubemap pads.
	/// </summary>
	[Description("Percent output cubemap pads")]
	[DefaultValue(0)]
	public float? out_pad { get => Options.Float["out_pad"]; set => Options.Float["out_pad"] = value; }

	/// <summary>
	/// Gets or sets the fixed input cubemap pads.
	/// </summary>
	[Description("Fixed input cubemap pads")]
	[DefaultValue(0)]
	public int? FixedInputPad { get => Options.Int["fin_pad"]; set => Options.Int["fin_pad"] = value; }

	/// <summary>
	/// Gets or sets the fixed output cubemap pads.
	/// </summary>
	[Description("Fixed output cubemap pads")]
	[DefaultValue(0)]
	public int? fout_pad { get => Options.Int["fout_pad"]; set => Options.Int["fout_pad"] = value; }

	/// <summary>
	/// Gets or sets the yaw rotation.
	/// </summary>
	[Description("Yaw rotation")]
	[DefaultValue(0)]
	public float? Yaw { get => Options.Float["yaw"]; set => Options.Float["yaw"] = value; }

	/// <summary>
	/// Gets or sets the pitch rotation.
	/// </summary>
	[Description("Pitch rotation")]
	[DefaultValue(0)]
	public float? pitch { get => Options.Float["pitch"]; set => Options.Float["pitch"] = value; }

	/// <summary>
	/// Gets or sets the roll rotation.
	/// </summary>
	[Description("Roll rotation")]
	[DefaultValue(0)]
	public float? Roll { get => Options.Float["roll"]; set => Options.Float["roll"] = value; }

	/// <summary>
	/// Gets or sets the rotation order.
	/// </summary>
	[Description("Rotation order")]
	[DefaultValue(null)]
	public string rorder { get => Options.String["rorder"]; set => Options.String["rorder"] = value; }

	/// <summary>
	/// Gets or sets the output horizontal field of view.
	/// </summary>
	[Description("Output horizontal field of view")]
	[DefaultValue(0)]
	public float? OutputHorizontalFov { get => Options.Float["h_fov"]; set => Options.Float["h_fov"] = value; }

	/// <summary>
	/// Gets or sets the output vertical field of view.
	/// </summary>
	[Description("Output vertical field of view")]
	[DefaultValue(0)]
	public float? OutputVerticalFov { get => Options.Float["v_fov"]; set => Options.Float["v_fov"] = value; }

	/// <summary>
	/// Gets or sets the output diagonal field of view.
	/// </summary>
	[Description("Output diagonal field of view")]
	[DefaultValue(0)]
	public float? OutputDiagonalFov { get => Options.Float["d_fov"]; set => Options.Float["d_fov"] = value; }

	/// <summary>
	/// Gets or sets the flip out video horizontally.
	/// </summary>
	[Description("Flip out video horizontally")]
	[DefaultValue(false)]
	public bool? h_flip { get => Options.Bool["h_flip"]; set => Options.Bool["h_flip"] = value; }

	/// <summary>
	/// Gets or sets the flip out video vertically.
	/// </summary>
	[Description("Flip out video vertically")]
	[DefaultValue(false)]
	public bool? v_flip { get => Options.Bool["v_flip"]; set => Options.Bool["v_flip"] = value; }

	/// <summary>
	/// Gets or sets the flip out video indepth.
	/// </summary>
	[Description("Flip out video indepth")]
	[DefaultValue(false)]
	public bool? d_flip { get => Options.Bool["d_flip"]; set => Options.Bool["d_flip"] = value; }

	/// <summary>
	/// Gets or sets the flip in video horizontally.
	/// </summary>
	[Description("Flip in video horizontally")]
	[DefaultValue(false)]
	public bool? ih_flip { get => Options.Bool["ih_flip"]; set => Options.Bool["ih_flip"] = value; }

	/// <summary>
	/// Gets or sets the flip in video vertically.
	/// </summary>
	[Description("Flip in video vertically")]
	[DefaultValue(false)]
	public bool? iv_flip { get => Options.Bool["iv_flip"]; set => Options.Bool["iv_flip"] = value; }

	/// <summary>
	/// Gets or sets the transpose video input.
	/// </summary>
	[Description("Transpose video input")]
	[DefaultValue(false)]
	public bool? in_trans { get => Options.Bool["in_trans"]; set => Options.Bool["in_trans"] = value; }

	/// <summary>
	/// Gets or sets the transpose video output.
	/// </summary>
	[Description("Transpose video output")]
	[DefaultValue(false)]
	public bool? out_trans { get => Options.Bool["out_trans"]; set => Options.Bool["out_trans"] = value; }

	/// <summary>
	/// Gets or sets the input horizontal field of view.
	/// </summary>
	[Description("Input horizontal field of view")]
	[DefaultValue(0)]
	public float? InputHorizontalFov { get => Options.Float["ih_fov"]; set => Options.Float["ih_fov"] = value; }

	/// <summary>
	/// Gets or sets the input vertical field of view.
	/// </summary>
	[Description("Input vertical field of view")]
	[DefaultValue(0)]
	public float? InputVerticalFov { get => Options.Float["iv_fov"]; set => Options.Float["iv_fov"] = value; }

	/// <summary>
	/// Gets or sets the input diagonal field of view.
	/// </summary>
	[Description("Input diagonal field of view")]
	[DefaultValue(0)]
	public float? InputDiagonalFov { get => Options.Float["id_fov"]; set => Options.Float["id_fov"] = value; }

	/// <summary>
	/// Gets or sets the output horizontal off-axis offset.
	/// </summary>
	[Description("Output horizontal off-axis offset")]
	[DefaultValue(0)]
	public float? h_offset { get => Options.Float["h_offset"]; set => Options.Float["h_offset"] = value; }

	/// <summary>
	/// Gets or sets the output vertical off-axis offset.
	/// </summary>
	[Description("Output vertical off-axis offset")]
	[DefaultValue(0)]
	public float? v_offset { get => Options.Float["v_offset"]; set => Options.Float["v_offset"] = value; }

	/// <summary>
	/// Gets or sets the build mask in alpha plane.
	/// </summary>
	[Description("Build mask in alpha plane")]
	[DefaultValue(false)]
	public bool? alpha_mask { get => Options.Bool["alpha_mask"]; set => Options.Bool["alpha_mask"] = value; }

	/// <summary>
	/// Gets or sets the reset rotation.
	/// </summary>
	[Description("Reset rotation")]
	[DefaultValue(false)]
	public bool? reset_rot { get => Options.Bool["reset_rot"]; set => Options.Bool["reset_rot"] = value; }

	#endregion

	#region Enumerations

	/// <summary>Possible values for the <see cref="input"/> property.</summary>
	public enum inputEnum
	{
		/// <summary>Equirectangular.</summary>
		 [Description("Equirectangular")] EquirectangularAlias = 0,
		/// <summary>Equirectangular.</summary>
		[Description("Equirectangular")] equirect = 0,
		/// <summary>Cubemap 3x2.</summary>
		[Description("Cubemap 3x2")] Cubemap3x2 = 1,
		/// <summary>Cubemap 6x1.</summary>
		[Description("Cubemap 6x1")] Cubemap6x1 = 2,
		/// <summary>Equi-angular cubemap.</summary>
		[Description("Equi-angular cubemap")] EquiAngularCubemap = 3,
		/// <summary>Dual fisheye.</summary>
		[Description("Dual fisheye")] dfisheye = 5,
		/// <summary>Regular video.</summary>
		[Description("Regular video")] flat = 4,
		/// <summary>Regular video.</summary>
		[Description("Regular video")] rectilinear = 4,
		/// <summary>Regular video.</summary>
		[Description("Regular video")] gnomonic = 4,
		/// <summary>Barrel facebook's 360 format.</summary>
		[Description("Barrel facebook's 360 format")] barrel = 6,
		/// <summary>Barrel facebook's 360 format.</summary>
		[Description("Barrel facebook's 360 format")] BarrelFacebookAlias = 6,
		/// <summary>Cubemap 1x6.</summary>
		[Description("Cubemap 1x6")] Cubemap1x6 = 7,
		/// <summary>Stereographic.</summary>
		[Description("Stereographic")] Stereographic = 8,
		/// <summary>Mercator.</summary>
		[Description("Mercator")] mercator = 9,
		/// <summary>Ball.</summary>
		[Description("Ball")] ball = 10,
		/// <summary>Hammer.</summary>
		[Description("Hammer")] hammer = 11,
		/// <summary>Sinusoidal.</summary>
		[Description("Sinusoidal")] sinusoidal = 12,
		/// <summary>Fisheye.</summary>
		[Description("Fisheye")] fisheye = 13,
		/// <summary>Pannini.</summary>
		[Description("Pannini")] pannini = 14,
		/// <summary>Cylindrical.</summary>
		[Description("Cylindrical")] cylindrical = 15,
		/// <summary>Tetrahedron.</summary>
		[Description("Tetrahedron")] tetrahedron = 17,
		/// <summary>Barrel split facebook's 360 format.</summary>
		[Description("Barrel split facebook's 360 format")] barrelsplit = 18,
		/// <summary>Truncated square pyramid.</summary>
		[Description("Truncated square pyramid")] TruncatedSquarePyramid = 19,
		/// <summary>Half equirectangular.</summary>
		[Description("Half equirectangular")] hequirect = 20,
		/// <summary>Half equirectangular.</summary>
		[Description("Half equirectangular")] HalfEquirectangularAlias = 20,
		/// <summary>Equisolid.</summary>
		[Description("Equisolid")] equisolid = 21,
		/// <summary>orthographic.</summary>
		[Description("Orthographic")] Orthographic = 22,
		/// <summary>Octahedron.</summary>
		[Description("Octahedron")] octahedron = 23,
		/// <summary>Cylindrical equal area.</summary>
		[Description("Cylindrical equal area")] cylindricalea = 24,
	}

	/// <summary>Possible values for the <see cref="output"/> property.</summary>
	public enum outputEnum
	{
		/// <summary>Equirectangular.</summary>
		 [Description("Equirectangular")] EquirectangularAlias = 0,
		/// <summary>Equirectangular.</summary>
		[Description("Equirectangular")] equirect = 0,
		/// <summary>Cubemap 3x2.</summary>
		[Description("Cubemap 3x2")] Cubemap3x2 = 1,
		/// <summary>Cubemap 6x1.</summary>
		[Description("Cubemap 6x1")] Cubemap6x1 = 2,
		/// <summary>Equi-angular cubemap.</summary>
		[Description("Equi-angular cubemap")] EquiAngularCubemap = 3,
		/// <summary>Dual fisheye.</summary>
		[Description("Dual fisheye")] dfisheye = 5,
		/// <summary>Regular video.</summary>
		[Description("Regular video")] flat = 4,
		/// <summary>Regular video.</summary>
		[Description("Regular video")] rectilinear = 4,
		/// <summary>Regular video.</summary>
		[Description("Regular video")] gnomonic = 4,
		/// <summary>Barrel facebook's 360 format.</summary>
		[Description("Barrel facebook's 360 format")] barrel = 6,
		/// <summary>Barrel facebook's 360 format.</summary>
		[Description("Barrel facebook's 360 format")] BarrelFacebookAlias = 6,
		/// <summary>Cubemap 1x6.</summary>
		[Description("Cubemap 1x6")] Cubemap1x6 = 7,
		/// <summary>Stereographic.</summary>
		[Description("Stereographic")] Stereographic = 8,
		/// <summary>Mercator.</summary>
		[Description("Mercator")] mercator = 9,
		/// <summary>Ball.</summary>
		[Description("Ball")] ball = 10,
		/// <summary>Hammer.</summary>
		[Description("Hammer")] hammer = 11,
		/// <summary>Sinusoidal.</summary>
		[Description("Sinusoidal")] sinusoidal = 12,
		/// <summary>Fisheye.</summary>
		[Description("Fisheye")] fisheye = 13,
		/// <summary>Pannini.</summary>
		[Description("Pannini")] pannini = 14,
		/// <summary>Cylindrical.</summary>
		[Description("Cylindrical")] cylindrical = 15,
		/// <summary>Perspective.</summary>
		[Description("Perspective")] perspective = 16,
		/// <summary>Tetrahedron.</summary>
		[Description("Tetrahedron")] tetrahedron = 17,
		/// <summary>Barrel split facebook's 360 format.</summary>
		[Description("Barrel split facebook's 360 format")] barrelsplit = 18,
		/// <summary>Truncated square pyramid.</summary>
		[Description("Truncated square pyramid")] TruncatedSquarePyramid = 19,
		/// <summary>Half equirectangular.</summary>
		[Description("Half equirectangular")] hequirect = 20,
		/// <summary>Half equirectangular.</summary>
		[Description("Half equirectangular")] HalfEquirectangularAlias = 20,
		/// <summary>Equisolid.</summary>
		[Description("Equisolid")] equisolid = 21,
		/// <summary>orthographic.</summary>
		[Description("Orthographic")] Orthographic = 22,
		/// <summary>Octahedron.</summary>
		[Description("Octahedron")] octahedron = 23,
		/// <summary>Cylindrical equal area.</summary>
		[Description("Cylindrical equal area")] cylindricalea = 24,
	}

	/// <summary>Possible values for the <see cref="interp"/> property.</summary>
	public enum interpEnum
	{
		/// <summary>Nearest neighbour.</summary>
		[Description("Nearest neighbour")] near = 0,
		/// <summary>Nearest neighbour.</summary>
		[Description("Nearest neighbour")] nearest = 0,
		/// <summary>Bilinear interpolation.</summary>
		[Description("Bilinear interpolation")] line = 1,
		/// <summary>Bilinear interpolation.</summary>
		[Description("Bilinear interpolation")] linear = 1,
		/// <summary>Lagrange9 interpolation.</summary>
		[Description("Lagrange9 interpolation")] lagrange9 = 2,
		/// <summary>Bicubic interpolation.</summary>
		[Description("Bicubic interpolation")] cube = 3,
		/// <summary>Bicubic interpolation.</summary>
		[Description("Bicubic interpolation")] cubic = 3,
		/// <summary>Lanczos interpolation.</summary>
		[Description("Lanczos interpolation")] lanc = 4,
		/// <summary>Lanczos interpolation.</summary>
		[Description("Lanczos interpolation")] lanczos = 4,
		/// <summary>Spline16 interpolation.</summary>
		[Description("Spline16 interpolation")] Spline16 = 5,
		/// <summary>Spline16 interpolation.</summary>
		[Description("Spline16 interpolation")] spline16 = 5,
		/// <summary>Gaussian interpolation.</summary>
		[Description("Gaussian interpolation")] gauss = 6,
		/// <summary>Gaussian interpolation.</summary>
		[Description("Gaussian interpolation")] gaussian = 6,
		/// <summary>Mitchell interpolation.</summary>
		[Description("Mitchell interpolation")] mitchell = 7,
	}

	/// <summary>Possible values for the <see cref="in_stereo"/> property.</summary>
	public enum in_stereoEnum
	{
		/// <summary>2d mono.</summary>
		[Description("2d mono")] TwoDMono = 0,
		/// <summary>Side by side.</summary>
		[Description("Side by side")] SideBySide = 1,
		/// <summary>Top bottom.</summary>
		[Description("Top bottom")] TopBottom = 2,
	}

	/// <summary>Possible values for the <see cref="out_stereo"/> property.</summary>
	public enum out_stereoEnum
	{
		/// <summary>2d mono.</summary>
		[Description("2d mono")] TwoDMono = 0,
		/// <summary>Side by side.</summary>
		[Description("Side by side")] SideBySide = 1,
		/// <summary>Top bottom.</summary>
		[Description("Top bottom")] TopBottom = 2,
	}

	#endregion
}
}
