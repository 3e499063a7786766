/*
 * Describes one DVB-T or DVB-T2 terrestrial channel by frequency in Hz, bandwidth, modulation,
 * high- and low-priority FEC, guard interval, hierarchy, transmission mode and PLP number.
 * Defaults are QAM-64 and automatic FEC, bandwidth and transmission mode. Equality, the hash and
 * CheckIsSimilar all rest on the same three fields (frequency, modulation and bandwidth), so for
 * this type "similar" and "equal" agree. Because the class is sealed, Equals(object) can use a
 * plain type pattern.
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
	[XmlRoot(ElementName = "dvbt")]
	public sealed class TuningInfoDvbT : TuningInfoBase, IEquatable<TuningInfoDvbT>
	{
		[XmlAttribute(AttributeName = "bandwidth")]
		[Category("Extended Settings")]
		[Display(Order = 100000)]
		[Description("Used for DVB-T/T2 tuners only.\r\nMust be one of \"auto\", \"8-MHz\", \"7-MHz\" or \"6-MHz\".\r\nFor DVB-T2, also accept \"5-MHz\", \"10-MHz\" or \"1.712-MHz\".\r\nThe default is \"8-MHz\".")]
		public BandWidth Bandwidth { get; set; }

		[XmlAttribute(AttributeName = "frequency")]
		[TypeConverter(typeof(FrequencyConverter))]
		[Description("The carrier frequency in Hz")]
		[Category("Common Settings")]
		[Display(Order = -10)]
		public override long Frequency { get; set; }

		[XmlAttribute(AttributeName = "guard")]
		[Category("DVB-T Settings")]
		public GuardInterval GuardInterval { get; set; }

		[XmlAttribute(AttributeName = "hierarchy")]
		[Category("DVB-T Settings")]
		public Hierarchy Hierarchy { get; set; }

		[XmlAttribute(AttributeName = "HPFEC")]
		[Category("DVB-T Settings")]
		[Description("Error correction for high priority streams")]
		public InnerFEC HPFEC { get; set; }

		[XmlAttribute(AttributeName = "LPFEC")]
		[Category("DVB-T Settings")]
		[Description("Error correction for low priority streams")]
		public InnerFEC LPFEC { get; set; }

		[XmlAttribute(AttributeName = "modulation")]
		[Category("Common Settings")]
		[Display(Order = -6)]
		[Description("The modulation type")]
		public override Modulation Modulation { get; set; }

		/// <summary>
		/// Stored as a short even though its stated range is 0 to 255. No default is set, so it
		/// starts at 0, and it is hidden from the grid.
		/// </summary>
		[XmlAttribute(AttributeName = "PLP")]
		[Browsable(false)]
		[Category("Extended Settings")]
		[Display(Order = 100000)]
		[Description("Specify the Physical Layer Pipe (PLP) number to select, from 0 to 255")]
		public short Plp { get; set; }

		[XmlAttribute(AttributeName = "transmission")]
		[Category("Extended Settings")]
		[Display(Order = 100000)]
		public TransmissionMode TransmissionMode { get; set; }

		/// <summary>
		/// GuardInterval and Hierarchy get no value here, so they start at the enum value 0.
		/// </summary>
		public TuningInfoDvbT()
		{
			DeliverySystem = DeliverySystem.DVB_T;
			Modulation = Modulation.QAM_64;
			HPFEC = InnerFEC.FEC_AUTO;
			LPFEC = InnerFEC.FEC_AUTO;
			Bandwidth = BandWidth.BW_AUTO;
			TransmissionMode = TransmissionMode.TM_AUTO;
		}

		public override TunerType TunerType => TunerType.DVB_T;

		public static bool operator ==(TuningInfoDvbT left, TuningInfoDvbT right)
		{
			return Equals(left, right);
		}

		public static bool operator !=(TuningInfoDvbT left, TuningInfoDvbT right)
		{
			return !Equals(left, right);
		}

		public override string BuildInitializer()
		{
			// Emits every tuning field in a fixed positional order that ends with PLP and delivery
			// system. For example, 474,000,000 Hz gives an entry starting { 474000,
			// Modulation.QAM_64, and so on.
			return
				$"{{ {FrequencyKHz:D}, Modulation.{Modulation}, InnerFEC.{HPFEC}, InnerFEC.{LPFEC}, BandWidth.{Bandwidth}, TransmissionMode.{TransmissionMode}, GuardInterval.{GuardInterval}, Hierarchy.{Hierarchy}, {Plp:D}, DeliverySystem.{DeliverySystem} }},";
		}

		public override bool CheckIsSimilar(TuningInfoBase other)
		{
			return other is TuningInfoDvbT objDvbT
				&& objDvbT.Frequency == Frequency
				&& objDvbT.Modulation == Modulation
				&& objDvbT.Bandwidth == Bandwidth;
		}

		public bool Equals(TuningInfoDvbT other)
		{
			if (other is null)
				return false;
			if (ReferenceEquals(this, other))
				return true;
			return Frequency == other.Frequency
				&& Modulation == other.Modulation
				&& Bandwidth == other.Bandwidth;
		}

		public override bool Equals(object obj)
		{
			if (ReferenceEquals(this, obj))
				return true;

			// The type pattern fails for null, so this also returns false for null.
			return obj is TuningInfoDvbT other
				&& Equals(other);
		}

		public override bool Equals(TuningInfoBase other) => Equals(other as TuningInfoDvbT);

		/// <summary>
		/// Hashes the same three fields that Equals and CheckIsSimilar test.
		/// </summary>
		public override int GetHashCode()
		{
			unchecked
			{
				int hashCode = Frequency.GetHashCode();
				hashCode = (hashCode * 397) ^ (int)Modulation;
				hashCode = (hashCode * 397) ^ (int)Bandwidth;
				return hashCode;
			}
		}

		/// <summary>
		/// Leaves out bandwidth, guard interval and PLP, and prints the two FEC values as high/low.
		/// </summary>
		public override string ToString()
		{
			return $"Frequency: {FrequencyKHz:N0} kHz, Modulation: {Modulation.GetDescription()}, FEC: {HPFEC.GetDescription()}/{LPFEC.GetDescription()}";
		}
	}
}
