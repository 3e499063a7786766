using Emby.Ffmpeg.Model.Enums;
using Emby.Ffmpeg.Model.Features.Encoders;
using Emby.Ffmpeg.Model.Options.Collections;
using Emby.Ffmpeg.Model.Options.Definitions;
using Emby.Ffmpeg.Model.Options.Indexers;
using Emby.Media.Model.Types;
using System;
using System.ComponentModel;
namespace Emby.Ffmpeg.Lib.VideoEncoders {
/// <summary>
///  Class hevc_amf. 
///<para>
/// AMD AMF HEVC encoder
///</para>
///</summary>
 [Serializable
]public   sealed   class hevc_amf        : VideoEncoderBase    {

#region Fields

private  const  AvOptionFlags ConstFlags1 = ((AvOptionFlags) (17));

private  const  string ConstKey =  "hevc_amf";

private  const  string ConstDescription =  "AMD AMF HEVC encoder";

private  const  GeneralCaps ConstGeneralCaps = (GeneralCaps.DR1 | GeneralCaps.Truncated | GeneralCaps.ParamChange);

private  const  ThreadingCaps ConstThreadingCaps = (ThreadingCaps.None);

/// <summary>
/// Both lists are empty, so unlike hap this type passes no hardware devices and no pixel formats to
/// the base.
/// </summary>
private static readonly HardwareDevice[] ConstHwDevices = new HardwareDevice[]{};
private static readonly PixelFormat[] ConstPixelFormats = new PixelFormat[]{};
#endregion

/// <summary>
/// Every property below reads and writes Options by option name, and each string is the name the
/// value is stored under. Null means unset. Enum properties cast the stored int straight across, so
/// the cast itself does not reject a number outside the enum.
/// </summary>
public hevc_amf  () : base 
( ConstKey, ConstDescription, ConstGeneralCaps, ConstThreadingCaps, ConstHwDevices, ConstPixelFormats, OptionDefinitions)
 {

}

#region Enumerations
	/// <summary>
	/// The usage property's declared default is 0, transcoding. The latency and webcam modes take
	/// effect only when usage is set explicitly.
	/// </summary>
	public enum usageEnum
	{
		/// <summary>
		/// The transcoding value
		/// </summary>
		[Description("The transcoding value")]
		transcoding = 0,
		/// <summary>
		/// The ultralowlatency value
		/// </summary>
		[Description("The ultralowlatency value")]
		ultralowlatency = 1,
		/// <summary>
		/// The lowlatency value
		/// </summary>
		[Description("The lowlatency value")]
		lowlatency = 2,
		/// <summary>
		/// The webcam value
		/// </summary>
		[Description("The webcam value")]
		webcam = 3,
	} 
		/// <summary>
		/// Only main exists, and it is 1 rather than 0. The profile property declares no default,
		/// so null means the option is not set.
		/// </summary>
		public enum profileEnum
	{
		/// <summary>
		/// The main value
		/// </summary>
		[Description("The main value")]
		main = 1,
	} 
		/// <summary>
		/// Unlike profileEnum, main here is 0. The two are separate types, so a profile value
		/// cannot go into profile_tier without an explicit cast, and copying the number across
		/// would change its meaning.
		/// </summary>
		public enum profile_tierEnum
	{
		/// <summary>
		/// The main value
		/// </summary>
		[Description("The main value")]
		main = 0,
		/// <summary>
		/// The high value
		/// </summary>
		[Description("The high value")]
		high = 1,
	} 
		/// <summary>
		/// Each value is the level times 30, that is major × 30 plus minor × 3. So 4.1 is 4 × 30 +
		/// 1 × 3 = 123, and 6.2 is 6 × 30 + 2 × 3 = 186. Auto is 0. The level property declares no
		/// default, so it reads null until set.
		/// </summary>
		public enum levelEnum
	{
		/// <summary>
		/// The auto value
		/// </summary>
		[Description("The auto value")]
		auto = 0,
		/// <summary>
		/// The 1.0 value
		/// </summary>
		[Description("The 1.0 value")]
		_1_0 = 30,
		/// <summary>
		/// The 2.0 value
		/// </summary>
		[Description("The 2.0 value")]
		_2_0 = 60,
		/// <summary>
		/// The 2.1 value
		/// </summary>
		[Description("The 2.1 value")]
		_2_1 = 63,
		/// <summary>
		/// The 3.0 value
		/// </summary>
		[Description("The 3.0 value")]
		_3_0 = 90,
		/// <summary>
		/// The 3.1 value
		/// </summary>
		[Description("The 3.1 value")]
		_3_1 = 93,
		/// <summary>
		/// The 4.0 value
		/// </summary>
		[Description("The 4.0 value")]
		_4_0 = 120,
		/// <summary>
		/// The 4.1 value
		/// </summary>
		[Description("The 4.1 value")]
		_4_1 = 123,
		/// <summary>
		/// The 5.0 value
		/// </summary>
		[Description("The 5.0 value")]
		_5_0 = 150,
		/// <summary>
		/// The 5.1 value
		/// </summary>
		[Description("The 5.1 value")]
		_5_1 = 153,
		/// <summary>
		/// The 5.2 value
		/// </summary>
		[Description("The 5.2 value")]
		_5_2 = 156,
		/// <summary>
		/// The 6.0 value
		/// </summary>
		[Description("The 6.0 value")]
		_6_0 = 180,
		/// <summary>
		/// The 6.1 value
		/// </summary>
		[Description("The 6.1 value")]
		_6_1 = 183,
		/// <summary>
		/// The 6.2 value
		/// </summary>
		[Description("The 6.2 value")]
		_6_2 = 186,
	} 
		/// <summary>
		/// These are also out of numeric order, with quality 0 listed last. A larger number means
		/// faster, not better, so compare by name rather than by value. The quality property's
		/// declared default is 10, which is speed, not balanced.
		/// </summary>
		public enum qualityEnum
	{
		/// <summary>
		/// The balanced value
		/// </summary>
		[Description("The balanced value")]
		balanced = 5,
		/// <summary>
		/// The speed value
		/// </summary>
		[Description("The speed value")]
		speed = 10,
		/// <summary>
		/// The quality value
		/// </summary>
		[Description("The quality value")]
		quality = 0,
	} 
		/// <summary>
		/// The members are not listed in numeric order: cqp 0, vbr_latency 1, vbr_peak 2, cbr 3.
		/// The rc property's declared default is -1, which matches no member. The cast still
		/// returns it as (rcEnum)-1, so code that switches on rc needs a branch for unnamed values.
		/// The qp_i and qp_p settings apply only with cqp, and the min and max QP settings apply
		/// only without it.
		/// </summary>
		public enum rcEnum
	{
		/// <summary>
		/// Constant Quantization Parameter
		/// </summary>
		[Description("Constant Quantization Parameter")]
		cqp = 0,
		/// <summary>
		/// Constant Bitrate
		/// </summary>
		[Description("Constant Bitrate")]
		cbr = 3,
		/// <summary>
		/// Peak Contrained Variable Bitrate
		/// </summary>
		[Description("Peak Contrained Variable Bitrate")]
		vbr_peak = 2,
		/// <summary>
		/// Latency Constrained Variable Bitrate
		/// </summary>
		[Description("Latency Constrained Variable Bitrate")]
		vbr_latency = 1,
	} 
		/// <summary>
		/// The default is none (0). The gops_per_idr setting documents that this mode must be gop
		/// or idr, and gops_per_idr defaults to 1, so the defaults do not form that pairing; set
		/// this mode explicitly when relying on gops_per_idr.
		/// </summary>
		public enum header_insertion_modeEnum
	{
		/// <summary>
		/// The none value
		/// </summary>
		[Description("The none value")]
		none = 0,
		/// <summary>
		/// The gop value
		/// </summary>
		[Description("The gop value")]
		gop = 1,
		/// <summary>
		/// The idr value
		/// </summary>
		[Description("The idr value")]
		idr = 2,
	} 
	
#endregion

#region Properties

	/// <summary>
	/// Static and get-only, so it can be assigned only in an initializer or a static constructor of
	/// this class. It is the collection the constructor passes to the base, shared by all
	/// instances.
	/// </summary>
	public static OptionDefCollection OptionDefinitions {
		 get;
	}

	/// <summary>
	/// Gets or sets the specialization property.
	///<para>
	/// Set the encoding usage
	///</para>
	///</summary>
	  [Description("Set the encoding usage")]
	  [DefaultValue(0)]
	  public  usageEnum? usage { get {return (usageEnum ?) Options.Int[
	"usage"
	];} set {Options.Int[
	"usage"
	] = (int?) value;} 

}			
	
		/// <summary>
	/// Gets or sets the specialization property.
	///<para>
	/// Set the profile
	///</para>
	///</summary>
	  [Description("Set the profile")]
	  public  profileEnum? profile { get {return (profileEnum ?) Options.Int[
	"profile"
	];} set {Options.Int[
	"profile"
	] = (int?) value;} 

}			
	
		/// <summary>
	/// Gets or sets the specialization property.
	///<para>
	/// Set the profile tier
	///</para>
	///</summary>
	  [Description("Set the profile tier")]
	  public  profile_tierEnum? profile_tier { get {return (profile_tierEnum ?) Options.Int[
	"profile_tier"
	];} set {Options.Int[
	"profile_tier"
	] = (int?) value;} 

}			
	
		/// <summary>
	/// Gets or sets the specialization property.
	///<para>
	/// Set the encoding level
	///</para>
	///</summary>
	  [Description("Set the encoding level")]
	  public  levelEnum? level { get {return (levelEnum ?) Options.Int[
	"level"
	];} set {Options.Int[
	"level"
	] = (int?) value;} 

}			
	
		/// <summary>
	/// Gets or sets the specialization property.
	///<para>
	/// Set the encoding quality
	///</para>
	///</summary>
	  [Description("Set the encoding quality")]
	  [DefaultValue(10)]
	  public  qualityEnum? quality { get {return (qualityEnum ?) Options.Int[
	"quality"
	];} set {Options.Int[
	"quality"
	] = (int?) value;} 

}			
	
		/// <summary>
	/// Gets or sets the specialization property.
	///<para>
	/// Set the rate control mode
	///</para>
	///</summary>
	  [Description("Set the rate control mode")]
	  [DefaultValue(-1)]
	  public  rcEnum? rc { get {return (rcEnum ?) Options.Int[
	"rc"
	];} set {Options.Int[
	"rc"
	] = (int?) value;} 

}			
	
		/// <summary>
	/// Gets or sets the specialization property.
	///<para>
	/// Set header insertion mode
	///</para>
	///</summary>
	  [Description("Set header insertion mode")]
	  [DefaultValue(0)]
	  public  header_insertion_modeEnum? header_insertion_mode { get {return (header_insertion_modeEnum ?) Options.Int[
	"header_insertion_mode"
	];} set {Options.Int[
	"header_insertion_mode"
	] = (int?) value;} 

}			
	
		/// <summary>
	/// Gets or sets the specialization property.
	///<para>
	/// GOPs per IDR, highly recommended value is 1 when HEADER_INSERTION_MODE is set to gop   
	/// The value of GOPSPerIDR is relative to the value of IDRPeriod (such as GOPSPerIDR = IDRPeriod / GOPSize).   
	/// When set the to value of 0, no IDR will be inserted. This should be used when IDRPeriod value is set to 0. 
	/// This setting is only used when RateControlMethod is not set to CQP. 
	/// HEADER_INSERTION_MODE must be set to GOP or IDR.
	///</para>
	///</summary>
	  [Description("GOPs per IDR 0-no IDR will be inserted")]
	  [DefaultValue(1)]
	  public  int? gops_per_idr { get {return      Options.Int[
	"gops_per_idr"
	];} set {Options.Int[
	"gops_per_idr"
	] = value;} 

}			
	
		/// <summary>
	/// Gets or sets the specialization property.
	///<para>
	/// Internal pre-analysis. The engine analyzes source frames and provides hints to ENCODER for more efficient video processing, which results in higher quality and/or performance. 
	/// It impacts encoder latency.
	///</para>
	///</summary>
	  [Description("Enable preanalysis")]
	  [DefaultValue(false)]
	  public  bool? preanalysis { get {return          Options.Bool[
	"preanalysis"
	];} set {Options.Bool[
	"preanalysis"
	] = value;} 

}			
	
		/// <summary>
	/// Gets or sets the specialization property.
	///<para>
	/// Enable VBAQ (variance based adaptive quantization).
	///</para>
	///</summary>
	  [Description("Enable VBAQ")]
	  [DefaultValue(false)]
	  public  bool? vbaq { get {return          Options.Bool[
	"vbaq"
	];} set {Options.Bool[
	"vbaq"
	] = value;} 

}			
	
		/// <summary>
	/// Gets or sets the specialization property.
	///<para>
	/// Enforces HRD conformance in rate control algorithm. HRD conformance is guaranteed if this option is enabled. 
	/// When disabled, stream may still conform to HRD if vbvBufferSize is set to a relatively small value. Default value: false
	///</para>
	///</summary>
	  [Description("Enforce HRD")]
	  [DefaultValue(false)]
	  public  bool? enforce_hrd { get {return          Options.Bool[
	"enforce_hrd"
	];} set {Options.Bool[
	"enforce_hrd"
	] = value;} 

}			
	
		/// <summary>
	/// Gets or sets the specialization property.
	///<para>
	/// Enable or disable filler data in the bit stream. 
	/// This option can be used if there is a fixed relationship between the frame rate and the bitrate. Many hardware encoders have two processes in parallel: encoding and bitstream writing.
	///  If there's enough time, filler data can be added to the bit stream to keep a fixed size for all frames. Default value: false
	///</para>
	///</summary>
	  [Description("Filler Data Enable")]
	  [DefaultValue(false)]
	  public  bool? filler_data { get {return          Options.Bool[
	"filler_data"
	];} set {Options.Bool[
	"filler_data"
	] = value;} 

}			
	
		/// <summary>
	/// Gets or sets the specialization property.
	///<para>
	/// Maximum Access Unit Size in bits for rate control. That number of bits in the coded video sequence that the encoder attempts to not exceed when controlling rate. 
	/// Set to 0 for no restriction. Default value: 0
	///</para>
	///</summary>
	  [Description("Maximum Access Unit Size for rate control (in bits)")]
	  [DefaultValue(0)]
	  public  int? max_au_size { get {return Options.Int[
	"max_au_size"
	];} set {Options.Int[
	"max_au_size"
	] = value;} 

}			
	
		/// <summary>
	/// Gets or sets the specialization property.
	///<para>
	/// Minimum quantization parameter for I-frame when rate control is not CQP. Default value: -1 (auto)
	///</para>
	///</summary>
	  [Description("Min quantization parameter for I-frame")]
	  [DefaultValue(-1)]
	  public  int? min_qp_i { get {return      Options.Int[
	"min_qp_i"
	];} set {Options.Int[
	"min_qp_i"
	] = value;} 

}			
	
		/// <summary>
	/// Gets or sets the specialization property.
	///<para>
	/// Maximum quantization parameter for I-frame when rate control is not CQP. Default value: -1 (auto)
	///</para>
	///</summary>
	  [Description("Max quantization parameter for I-frame")]
	  [DefaultValue(-1)]
	  public  int? max_qp_i { get {return      Options.Int[
	"max_qp_i"
	];} set {Options.Int[
	"max_qp_i"
	] = value;} 

}			
	
		/// <summary>
	/// Gets or sets the specialization property.
	///<para>
	/// Minimum quantization parameter for P-frame when RateControlMethod is not CQP. Default value: -1 (auto)
	///</para>
	///</summary>
	  [Description("Min quantization parameter for P-frame")]
	  [DefaultValue(-1)]
	  public  int? min_qp_p { get {return      Options.Int[
	"min_qp_p"
	];} set {Options.Int[
	"min_qp_p"
	] = value;} 

}			
	
		/// <summary>
	/// Gets or sets the specialization property.
	///<para>
	/// Maximum quantization parameter for P-frame when RateControlMethod is not CQP. Default value: -1 (auto)
	///</para>
	///</summary>
	  [Description("Max quantization parameter for P-frame")]
	  [DefaultValue(-1)]
	  public  int? max_qp_p { get {return      Options.Int[
	"max_qp_p"
	];} set {Options.Int[
	"max_qp_p"
	] = value;} 

}			
	
		/// <summary>
	/// Gets or sets the specialization property.
	///<para>
	/// Quantization parameter for P-frame when rate control method is CQP. Default value: -1 (auto)
	///</para>
	///</summary>
	  [Description("Quantization parameter for P-frame")]
	  [DefaultValue(-1)]
	  public  int? qp_p { get {return      Options.Int[
	"qp_p"
	];} set {Options.Int[
	"qp_p"
	] = value;} 

}			
	
		/// <summary>
	/// Gets or sets the specialization property.
	///<para>
	/// Quantization parameter for I-frame when rate control method is CQP. Default value: -1 (auto)
	///</para>
	///</summary>
	  [Description("Quantization parameter for I-frame")]
	  [DefaultValue(-1)]
	  public  int? qp_i { get {return      Options.Int[
	"qp_i"
	];} set {Options.Int[
	"qp_i"
	] = value;} 

}			
	
		/// <summary>
	/// Gets or sets the specialization property.
	///<para>
	/// Enable rate control based frame skip.
	///</para>
	///</summary>
	  [Description("Rate Control Based Frame Skip")]
	  [DefaultValue(false)]
	  public  bool? skip_frame { get {return          Options.Bool[
	"skip_frame"
	];} set {Options.Bool[
	"skip_frame"
	] = value;} 

}			
	
		/// <summary>
	/// Gets or sets the specialization property.
	///</summary>
	  [Description("Enable ME Half Pixel")]
	  [DefaultValue(true)]
	  public  bool? me_half_pel { get {return          Options.Bool[
	"me_half_pel"
	];} set {Options.Bool[
	"me_half_pel"
	] = value;} 

}			
	
		/// <summary>
	/// Gets or sets the specialization property.
	///</summary>
	  [Description("Enable ME Quarter Pixel")]
	  [DefaultValue(true)]
	  public  bool? me_quarter_pel { get {return          Options.Bool[
	"me_quarter_pel"
	];} set {Options.Bool[
	"me_quarter_pel"
	] = value;} 

}			
	
		/// <summary>
	/// Gets or sets the specialization property.
	///</summary>
	  [Description("Inserts AU Delimiter NAL unit")]
	  [DefaultValue(false)]
	  public  bool? aud { get {return          Options.Bool[
	"aud"
	];} set {Options.Bool[
	"aud"
	] = value;} 

}			
	
		/// <summary>
	/// Gets or sets the specialization property.
	///</summary>
	  [Description("Enable AMF logging to debug output")]
	  [DefaultValue(false)]
	  public  bool? log_to_dbg { get {return          Options.Bool[
	"log_to_dbg"
	];} set {Options.Bool[
	"log_to_dbg"
	] = value;} 

}
	#endregion
	
}}
