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
///  Class hap. 
///<para>
/// Hap
///</para>
///</summary>
 [Serializable
]public   sealed   class hap        : VideoEncoderBase    {

#region Fields

/// <summary>
/// Every option below writes the same flag value as a literal, so changing this constant alone
/// changes none of them.
/// </summary>
private  const  AvOptionFlags ConstFlags1 = ((AvOptionFlags) (17));

private  const  string ConstKey =  "hap";

private  const  string ConstDescription =  "Vidvox Hap";

private  const  GeneralCaps ConstGeneralCaps = (GeneralCaps.ChannelConf);

private  const  ThreadingCaps ConstThreadingCaps = (ThreadingCaps.Slice);

private static readonly HardwareDevice[] ConstHwDevices = new HardwareDevice[]{};
private static readonly PixelFormat[] ConstPixelFormats = new PixelFormat[]{new PixelFormat(Emby.Media.Model.Enums.ColorFormats.rgba, Emby.Media.Model.Enums.Endian.LittleEndian)};
#endregion

public hap  () : base 
( ConstKey, ConstDescription, ConstGeneralCaps, ConstThreadingCaps, ConstHwDevices, ConstPixelFormats, OptionDefinitions)
 {

}

#region Enumerations
	/// <summary>
	/// The numbers must stay equal to the format definition's values, because the property casts
	/// the stored int straight to this type.
	/// </summary>
	public enum formatEnum
	{
		/// <summary>
		/// The hap value
		/// </summary>
		[Description("Hap 1 (DXT1 textures)")]
		hap = 11,
		/// <summary>
		/// The hap_alpha value
		/// </summary>
		[Description("Hap Alpha (DXT5 textures)")]
		hap_alpha = 14,
		/// <summary>
		/// The hap_q value
		/// </summary>
		[Description("Hap Q (DXT5-YCoCg textures)")]
		hap_q = 15,
	} 
		/// <summary>
		/// Keep these equal to the compressor definition's values 160 and 176, for the same reason.
		/// </summary>
		public enum compressorEnum
	{
		/// <summary>
		/// The none value
		/// </summary>
		[Description("None")]
		none = 160,
		/// <summary>
		/// The snappy value
		/// </summary>
		[Description("Snappy")]
		snappy = 176,
	} 
	
#endregion

#region Properties
		
	/// <summary>
	/// Shared by every instance and handed to the base constructor. Its defaults must match the
	/// DefaultValue attributes on the properties: format 11 (hap), chunks 1, compressor 176
	/// (snappy). The format range 11 to 15 also admits 12 and 13, which have no listed value.
	/// </summary>
	public static OptionDefCollection OptionDefinitions {
		 get;
		
	} = new OptionDefCollection
	{
		new OptionDefEnum("format", "",  11, (AvOptionFlags) (17), 11, 15, null, new EnumValueCollection
			{
				{ 11, "hap", "Hap 1 (DXT1 textures)", (AvOptionFlags) (17) },
				{ 14, "hap_alpha", "Hap Alpha (DXT5 textures)", (AvOptionFlags) (17) },
				{ 15, "hap_q", "Hap Q (DXT5-YCoCg textures)", (AvOptionFlags) (17) },
			}),
		new OptionDefInt("chunks", "chunk count",  1, (AvOptionFlags) (17), 1, 64),
		new OptionDefEnum("compressor", "second-stage compressor",  176, (AvOptionFlags) (17), 160, 176, null, new EnumValueCollection
			{
				{ 160, "none", "None", (AvOptionFlags) (17) },
				{ 176, "snappy", "Snappy", (AvOptionFlags) (17) },
			})
	};

	/// <summary>
	/// Gets or sets the specialization property.
	///<para>
	/// Option to specify the DXT compression type.
	///</para>
	///</summary>
	  [Description("The format")]
	  [DefaultValue(11)]
	  public  formatEnum? format { get {return (formatEnum ?) Options.Int[
	"format"
	];} set {Options.Int[
	"format"
	] = (int?) value;} 

}			
	
		/// <summary>
	/// Gets or sets the specialization property.
	///<para>
	/// The chunk count.
	///</para>
	///</summary>
	  [Description("Chunk count")]
	  [DefaultValue(1)]
	  public  int? chunks { get {return      Options.Int[
	"chunks"
	];} set {Options.Int[
	"chunks"
	] = value;} 

}			
	
		/// <summary>
	/// Gets or sets the specialization property.
	///<para>
	/// An additional compressor to apply.
	///</para>
	///</summary>
	  [Description("Second-stage compressor")]
	  [DefaultValue(176)]
	  public  compressorEnum? compressor { get {return (compressorEnum ?) Options.Int[
	"compressor"
	];} set {Options.Int[
	"compressor"
	] = (int?) value;} 

}			
	
	#endregion
	
}}
