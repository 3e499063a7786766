/*
 * Describes one DVB-S satellite transponder by frequency in Hz, symbol rate, polarization,
 * modulation and FEC, plus pilots, roll-off, orbital position and LNB values. Defaults are QPSK,
 * 27,500,000 symbols per second, automatic polarization and automatic FEC. Equals and GetHashCode
 * both work on the dish number, frequency, modulation, symbol rate and polarization, so two
 * otherwise identical instances with different dish numbers are unequal. CheckIsSimilar ignores
 * the dish number and tests only the other four fields. BuildInitializer and ToString produce the
 * text output.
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
	[XmlRoot(ElementName = "dvbs")]
	public class TuningInfoDvbS : TuningInfoBase, IEquatable<TuningInfoDvbS>
	{
		/// <summary>
		/// Browsable(true) shows this property in the property grid, where the base declaration
		/// hides it.
		/// </summary>
		[XmlAttribute(AttributeName = "system")]
		[Category("DVB-S Settings")]
		[DisplayAttribute(Order = 10000)]
		[Browsable(true)]
		public sealed override DeliverySystem DeliverySystem { get; set; }

		[XmlAttribute(AttributeName = "FEC")]
		[Description("The Inner Forward Error Correction")]
		[Category("DVB-S Settings")]
		public InnerFEC FEC { get; set; }

		[XmlAttribute(AttributeName = "frequency")]
		[TypeConverter(typeof(FrequencyConverter))]
		[Description("The carrier frequency in Hz")]
		[Category("Common Settings")]
		[Display(Order = -10)]
		public override long Frequency { get; set; }

		/// <summary>
		/// The three LNB values carry neither XmlAttribute nor XmlIgnore, so XmlSerializer writes
		/// them as child elements instead of attributes. All three are hidden from the grid.
		/// </summary>
		[Category("LNB Settings")]
		[Browsable(false)]
		[Display(Order = 200000)]
		public int LnbHigh { get; set; }

		[Category("LNB Settings")]
		[Browsable(false)]
		[Display(Order = 200000)]
		public int LnbLow { get; set; }

		[Category("LNB Settings")]
		[Browsable(false)]
		[Display(Order = 200000)]
		public int LnbSwitch { get; set; }

		[XmlAttribute(AttributeName = "modulation")]
		[Description("The modulation type")]
		[Category("Common Settings")]
		[Display(Order = -6)]
		public sealed override Modulation Modulation { get; set; }

		[XmlAttribute(AttributeName = "orbital")]
		[Browsable(false)]
		[Category("Extended Settings")]
		[Display(Order = 100000)]
		public string Orbital { get; set; }

		[XmlAttribute(AttributeName = "pilots")]
		[Description("Presence of pilot frames")]
		[Category("Extended Settings")]
		[Display(Order = 100000)]
		public Pilot Pilots { get; set; }

		[XmlAttribute(AttributeName = "polarity")]
		[Description("Must be one of \"horizontal\" or \"vertical\" for linear polarization, \"left\" or \"right\" for circular polarization")]
		[Category("DVB-S Settings")]
		public Polarization Polarization { get; set; }

		[XmlAttribute(AttributeName = "rolloff")]
		[Description("Roll-off factor")]
		[Category("Extended Settings")]
		[Display(Order = 100000)]
		public RollOff Rolloff { get; set; }

		/// <summary>
		/// This value is part of equality and the hash, so changing it on an instance already
		/// stored changes where hash-based collections look for it.
		/// </summary>
		[XmlAttribute(AttributeName = "satnumber")]
		[Browsable(false)]
		[TypeConverter(typeof(IntegerConverter))]
		[Description("Satellite/Dish number")]
		[Category("Common Settings")]
		public int SatSwitchNumber { get; set; }

		[XmlAttribute(AttributeName = "symbolrate")]
		[TypeConverter(typeof(IntegerConverter))]
		[Description("The Symbol Rate")]
		[Category("DVB-S Settings")]
		[Display(Order = -4)]
		public int Symbolrate { get; set; }

		public TuningInfoDvbS()
		{
			Modulation = Modulation.QPSK;
			Symbolrate = 27500000;
			DeliverySystem = DeliverySystem.DVB_S;
			Polarization = Polarization.POL_AUTO;
			FEC = InnerFEC.FEC_AUTO;
		}

		public override TunerType TunerType => TunerType.DVB_S;

		public static bool operator ==(TuningInfoDvbS left, TuningInfoDvbS right)
		{
			return Equals(left, right);
		}

		public static bool operator !=(TuningInfoDvbS left, TuningInfoDvbS right)
		{
			return !Equals(left, right);
		}

		public override string BuildInitializer()
		{
			// Example: 11,778,000 Hz with the defaults gives { 11778, 27500000,
			// Polarization.POL_AUTO, InnerFEC.FEC_AUTO, Modulation.QPSK, DeliverySystem.DVB_S },
			// with the frequency in kHz.
			return
				$"{{ {FrequencyKHz:D}, {Symbolrate:D}, Polarization.{Polarization}, InnerFEC.{FEC}, Modulation.{Modulation}, DeliverySystem.{DeliverySystem} }},";
		}

		public override bool CheckIsSimilar(TuningInfoBase other)
		{
			return other is TuningInfoDvbS objDvbS
				&& objDvbS.Frequency == Frequency
				&& objDvbS.Modulation == Modulation
				&& objDvbS.Polarization == Polarization
				&& objDvbS.Symbolrate == Symbolrate;
		}

		public bool Equals(TuningInfoDvbS other)
		{
			if (other is null)
				return false;
			if (ReferenceEquals(this, other))
				return true;
			return SatSwitchNumber == other.SatSwitchNumber
				&& Frequency == other.Frequency
				&& Modulation == other.Modulation
				&& Symbolrate == other.Symbolrate
				&& Polarization == other.Polarization;
		}

		public override bool Equals(object obj)
		{
			if (obj is null)
				return false;
			if (ReferenceEquals(this, obj))
				return true;
			// The class is not sealed, so this check requires the exact runtime type and a derived
			// instance never matches here.
			if (obj.GetType() != GetType())
				return false;
			return Equals((TuningInfoDvbS)obj);
		}

		public override bool Equals(TuningInfoBase other) => Equals(other as TuningInfoDvbS);

		/// <summary>
		/// Folds the five fields that Equals compares, in the same order. The unchecked block lets
		/// the repeated multiply by 397 wrap instead of throwing in a checked context.
		/// </summary>
		public override int GetHashCode()
		{
			unchecked
			{
				int hashCode = SatSwitchNumber;
				hashCode = (hashCode * 397) ^ Frequency.GetHashCode();
				hashCode = (hashCode * 397) ^ (int)Modulation;
				hashCode = (hashCode * 397) ^ Symbolrate;
				hashCode = (hashCode * 397) ^ (int)Polarization;
				return hashCode;
			}
		}

		public override string ToString()
		{
			return $"Frequency: {FrequencyKHz:N0} kHz, Symbolrate: {Symbolrate:N0}, Modulation: {Modulation.GetDescription()}, Polarization: {Polarization.GetDescription()}, FEC: {FEC.GetDescription()}, System: {DeliverySystem.GetDescription()}";
		}
	}
}
