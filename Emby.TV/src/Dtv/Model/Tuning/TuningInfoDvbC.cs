/*
 * Describes one DVB-C cable carrier by frequency in Hz, symbol rate, QAM modulation and inner FEC,
 * with defaults of QAM-64, 6,900,000 symbols per second and automatic FEC. Equality and the hash
 * use only frequency and modulation, while CheckIsSimilar also needs a matching symbol rate, so
 * two equal objects can still fail the similarity test. BuildInitializer and ToString render the
 * same fields as text.
 */
using System;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.Xml.Serialization;
using Emby.TV.Dtv.Model.Tuning.Enums;
using Emby.TV.Dtv.Model.Tuning.TypeConverters;
using Emby.TV.Dtv.Model.Common;

namespace Emby.TV.Dtv.Model.Tuning
{
	[XmlRoot(ElementName = "dvbc")]
	public class TuningInfoDvbC : TuningInfoBase, IEquatable<TuningInfoDvbC>
	{
		[XmlAttribute(AttributeName = "system")]
		[Browsable(false)]
		public sealed override DeliverySystem DeliverySystem { get; set; }

		[XmlAttribute(AttributeName = "frequency")]
		[TypeConverter(typeof(FrequencyConverter))]
		[Description("The carrier frequency in Hz")]
		[Category("Common Settings")]
		[Display(Order = -10)]
		public override long Frequency { get; set; }

		[XmlAttribute(AttributeName = "FEC")]
		[Description("The Inner Forward Error Correction")]
		[Category("DVB-C Settings")]
		public InnerFEC InnerFEC { get; set; }

		[XmlAttribute(AttributeName = "modulation")]
		[Description("The modulation type")]
		[Category("Common Settings")]
		[Display(Order = -6)]
		public sealed override Modulation Modulation { get; set; }

		[XmlAttribute(AttributeName = "symbolrate")]
		[TypeConverter(typeof(IntegerConverter))]
		[Description("The Symbol Rate")]
		[Category("DVB-C Settings")]
		[Display(Order = -4)]
		public int Symbolrate { get; set; }

		public TuningInfoDvbC()
		{
			DeliverySystem = DeliverySystem.DVB_C;
			Modulation = Modulation.QAM_64;
			Symbolrate = 6900000;
			InnerFEC = InnerFEC.FEC_AUTO;
		}

		public override TunerType TunerType => TunerType.DVB_C;

		public static bool operator ==(TuningInfoDvbC left, TuningInfoDvbC right)
		{
			return Equals(left, right);
		}

		public static bool operator !=(TuningInfoDvbC left, TuningInfoDvbC right)
		{
			return !Equals(left, right);
		}

		/// <summary>
		/// Example: 346,000,000 Hz with the defaults yields { 346000, 6900000, Modulation.QAM_64,
		/// InnerFEC.FEC_AUTO, DeliverySystem.DVB_C }, with the frequency given in kHz.
		/// </summary>
		public override string BuildInitializer()
		{
			return
				$"{{ {FrequencyKHz:D}, {Symbolrate:D}, Modulation.{Modulation}, InnerFEC.{InnerFEC}, DeliverySystem.{DeliverySystem} }},";
		}

		public override bool CheckIsSimilar(TuningInfoBase other)
		{
			return other is TuningInfoDvbC objDvbC
				&& objDvbC.Frequency == Frequency
				&& objDvbC.Modulation == Modulation
				&& objDvbC.Symbolrate == Symbolrate;
		}

		public bool Equals(TuningInfoDvbC other)
		{
			if (other is null)
				return false;
			if (ReferenceEquals(this, other))
				return true;
			return Frequency == other.Frequency
				&& Modulation == other.Modulation;
		}

		public override bool Equals(object obj)
		{
			if (obj is null)
				return false;
			if (ReferenceEquals(this, obj))
				return true;
			// This check needs an exact type match, so an instance of a class deriving from
			// TuningInfoDvbC never equals a plain TuningInfoDvbC through this overload.
			if (obj.GetType() != GetType())
				return false;
			return Equals((TuningInfoDvbC)obj);
		}

		/// <summary>
		/// The as cast turns a null or a different tuning subclass into null, so either one
		/// compares unequal.
		/// </summary>
		public override bool Equals(TuningInfoBase other) => Equals(other as TuningInfoDvbC);

		/// <summary>
		/// Combines exactly the two fields that Equals compares, so equal objects get equal hashes.
		/// </summary>
		public override int GetHashCode()
		{
			return (Frequency.GetHashCode() * 397) ^ (int)Modulation;
		}

		public override string ToString()
		{
			return $"Frequency: {FrequencyKHz:N0} kHz, Symbolrate: {Symbolrate:N0}, Modulation: {Modulation.GetDescription()}, FEC: {InnerFEC.GetDescription()}";
		}
	}
}
