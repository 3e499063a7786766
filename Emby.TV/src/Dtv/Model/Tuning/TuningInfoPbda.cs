/*
 * Describes a PBDA channel, which is addressed by a virtual channel number instead of carrier
 * parameters. Frequency, inversion and modulation are overridden only to hide them from the
 * property grid, and none of them gets a default. BuildInitializer writes only the virtual channel
 * and delivery system, and CheckIsSimilar compares the virtual channel alone, while Equals and the
 * hash also require matching frequency and modulation. ToString is not overridden, so
 * ToStringVertical receives the default object text.
 */
using System;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.Xml.Serialization;
using Emby.TV.Dtv.Model.Tuning.Enums;
using Emby.TV.Dtv.Model.Tuning.TypeConverters;

namespace Emby.TV.Dtv.Model.Tuning
{
	[XmlRoot(ElementName = "pbda")]
	public sealed class TuningInfoPbda : TuningInfoBase, IEquatable<TuningInfoPbda>
	{
		[XmlAttribute(AttributeName = "frequency")]
		[Browsable(false)]
		[TypeConverter(typeof(FrequencyConverter))]
		[Category("Common Settings")]
		[Display(Order = -10)]
		public override long Frequency { get; set; }

		[XmlAttribute(AttributeName = "inversion")]
		[Browsable(false)]
		[Category("Extended Settings")]
		[Display(Order = 100000)]
		public override Inversion Inversion { get; set; }

		[XmlAttribute(AttributeName = "modulation")]
		[Browsable(false)]
		[Category("Common Settings")]
		public override Modulation Modulation { get; set; }

		public TuningInfoPbda()
		{
			DeliverySystem = DeliverySystem.PBDA;
		}

		public override TunerType TunerType => TunerType.PBDA;

		/// <summary>
		/// The ushort type limits the ID to 0 through 65,535.
		/// </summary>
		[XmlAttribute(AttributeName = "virtualchannel")]
		[Description("The VirtualChannel ID")]
		[Category("Common Settings")]
		[Display(Order = -10)]
		public ushort VirtualChannel { get; set; }

		public static bool operator ==(TuningInfoPbda left, TuningInfoPbda right)
		{
			return Equals(left, right);
		}

		public static bool operator !=(TuningInfoPbda left, TuningInfoPbda right)
		{
			return !Equals(left, right);
		}

		public override string BuildInitializer()
		{
			// Example: virtual channel 7 gives { 7, DeliverySystem.PBDA },.
			return $"{{ {VirtualChannel:D}, DeliverySystem.{DeliverySystem} }},";
		}

		public override bool CheckIsSimilar(TuningInfoBase other)
		{
			return other is TuningInfoPbda objPbda
				&& objPbda.VirtualChannel == VirtualChannel;
		}

		public bool Equals(TuningInfoPbda other)
		{
			if (other is null)
				return false;
			if (ReferenceEquals(this, other))
				return true;
			return VirtualChannel == other.VirtualChannel
				&& Frequency == other.Frequency
				&& Modulation == other.Modulation;
		}

		public override bool Equals(object obj)
		{
			if (ReferenceEquals(this, obj))
				return true;

			// Returns false for null and for any other tuning subclass.
			return obj is TuningInfoPbda other
				&& Equals(other);
		}

		public override bool Equals(TuningInfoBase other) => Equals(other as TuningInfoPbda);

		/// <summary>
		/// Mixes the same three fields that Equals compares.
		/// </summary>
		public override int GetHashCode()
		{
			unchecked
			{
				int hashCode = VirtualChannel.GetHashCode();
				hashCode = (hashCode * 397) ^ Frequency.GetHashCode();
				hashCode = (hashCode * 397) ^ (int)Modulation;
				return hashCode;
			}
		}
	}
}
