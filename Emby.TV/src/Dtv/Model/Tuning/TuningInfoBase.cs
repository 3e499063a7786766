/*
 * Defines the abstract tuning description that the DVB-S, DVB-C, DVB-T, ATSC and PBDA variants
 * share: frequency in Hz, modulation, inversion and delivery system, each with XML attribute names
 * and property-grid metadata. The XmlInclude list lets XmlSerializer handle a base-typed reference
 * that holds any of those five subclasses. Each subclass supplies its tuner type, equality, hash,
 * a similarity test and a one-line C# initializer. DeserializeFromString reads the JSON twice:
 * first as a flat string dictionary to choose the subclass from its TunerType entry, then again as
 * that concrete type.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.Xml.Serialization;
using Emby.TV.Dtv.Model.Tuning.Enums;
using Emby.TV.Dtv.Model.Tuning.TypeConverters;
using MediaBrowser.Model.Serialization;

namespace Emby.TV.Dtv.Model.Tuning
{
	[Serializable]
	[XmlInclude(typeof(TuningInfoDvbS))]
	[XmlInclude(typeof(TuningInfoDvbC))]
	[XmlInclude(typeof(TuningInfoDvbT))]
	[XmlInclude(typeof(TuningInfoAtsc))]
	[XmlInclude(typeof(TuningInfoPbda))]
	public abstract class TuningInfoBase : IEquatable<TuningInfoBase>
	{
		/// <summary>
		/// Exists only in memory, because XmlIgnore keeps it out of XML output, and the getter-only
		/// list is created once per instance.
		/// </summary>
		[XmlIgnore]
		[Browsable(false)]
		public List<string> Remarks { get; } = new List<string>();

		[XmlAttribute(AttributeName = "system")]
		[Browsable(false)]
		public virtual DeliverySystem DeliverySystem { get; set; }

		[XmlAttribute(AttributeName = "frequency")]
		[TypeConverter(typeof(FrequencyConverter))]
		[Category("Common Settings")]
		[Display(Order = -10)]
		public virtual long Frequency { get; set; }

		/// <summary>
		/// Integer division truncates, so 11,778,500 Hz reads as 11,778 kHz. The subclasses'
		/// BuildInitializer and ToString print this value.
		/// </summary>
		[Browsable(false)]
		public long FrequencyKHz => Frequency / 1000;

		[Display(AutoGenerateField = false)]
		[Browsable(false)]
		public abstract TunerType TunerType { get; }

		[XmlAttribute(AttributeName = "inversion")]
		[Category("Extended Settings")]
		[Display(Order = 100000)]
		public virtual Inversion Inversion { get; set; }

		[XmlIgnore]
		[Browsable(false)]
		public bool IsDirty { get; set; }

		[XmlAttribute(AttributeName = "modulation")]
		[Category("Common Settings")]
		public virtual Modulation Modulation { get; set; }

		public abstract string BuildInitializer();

		public abstract bool CheckIsSimilar(TuningInfoBase other);

		public static TuningInfoBase DeserializeFromString(string infoString, IJsonSerializer jsonSerializer)
		{
			Dictionary<string, string> properties = jsonSerializer.DeserializeFromString<Dictionary<string, string>>(infoString);
			// Enum.TryParse is case-sensitive here and also accepts numeric text, so an undefined
			// number passes and ends in the default branch's exception. JSON with no TunerType key
			// throws KeyNotFoundException from the indexer.
			if (!Enum.TryParse(properties["TunerType"], out TunerType tunerType))
				return null;
			switch (tunerType)
			{
				case TunerType.UNKNOWN:
				case TunerType.UNSUPPORTED:
					return null;
				case TunerType.DVB_S:
					return jsonSerializer.DeserializeFromString<TuningInfoDvbS>(infoString);
				case TunerType.DVB_C:
					return jsonSerializer.DeserializeFromString<TuningInfoDvbC>(infoString);
				case TunerType.DVB_T:
					return jsonSerializer.DeserializeFromString<TuningInfoDvbT>(infoString);
				case TunerType.ATSC:
					return jsonSerializer.DeserializeFromString<TuningInfoAtsc>(infoString);
				case TunerType.ATSC3:
					return null;
				case TunerType.PBDA:
					return jsonSerializer.DeserializeFromString<TuningInfoPbda>(infoString);
				default:
					throw new ArgumentOutOfRangeException();
			}
		}

		public abstract bool Equals(TuningInfoBase other);

		public override abstract int GetHashCode();

		public static int ComparisonByFrequency(TuningInfoBase x, TuningInfoBase y)
		{
			// A null sorts before any instance, and two nulls compare equal.
			if (x is null && y is null)
				return 0;
			if (x is null)
				return -1;
			if (y is null)
				return 1;
			return x.Frequency.CompareTo(y.Frequency);
		}

		/// <summary>
		/// Turns the ", "-separated ToString output into CRLF-separated lines.
		/// </summary>
		public string ToStringVertical() => ToString().Replace(", ", "\r\n");
	}
}
