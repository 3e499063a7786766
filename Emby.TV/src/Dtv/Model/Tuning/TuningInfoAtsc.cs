/*
 * Describes one ATSC tuning as an XML-serializable pair of carrier frequency and modulation,
 * starting as 8-VSB on the ATSC delivery system. Equality, hashing and CheckIsSimilar all compare
 * only Frequency and Modulation, so two instances that differ only in DeliverySystem count as
 * equal. BuildInitializer renders the values as a C# initializer line and ToString renders them
 * for display.
 */
using Emby.TV.Dtv.Model.Common;
using Emby.TV.Dtv.Model.Tuning.Enums;
using Emby.TV.Dtv.Model.Tuning.TypeConverters;
using System;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.Xml.Serialization;

namespace Emby.TV.Dtv.Model.Tuning {
    [XmlRoot(ElementName = "atsc")]
    public sealed class TuningInfoAtsc : TuningInfoBase, IEquatable<TuningInfoAtsc> {
        /// <summary>
        /// XML deserialization runs this constructor before it applies the attributes, so a
        /// document without a modulation attribute leaves VSB_8.
        /// </summary>
        public TuningInfoAtsc() {
            DeliverySystem = DeliverySystem.ATSC;
            Modulation = Modulation.VSB_8;
        }

        [XmlAttribute(AttributeName = "frequency"), Display(Order = -10)]
        [TypeConverter(typeof(FrequencyConverter))]
        [Description("The carrier frequency in Hz")]
        [Category("Common Settings")]
        public override long Frequency { get; set; }

        [XmlAttribute(AttributeName = "modulation"), Display(Order = -6)]
        [Description("The modulation type")]
        [Category("Common Settings")]
        public override Modulation Modulation { get; set; }

        public override TunerType TunerType => TunerType.ATSC;

        /// <summary>
        /// The static object.Equals handles null on either side and then calls the virtual
        /// Equals(object) below, so the operators and the methods agree.
        /// </summary>
        public static bool operator ==(TuningInfoAtsc left, TuningInfoAtsc right) {
            return Equals(left, right);
        }

        public static bool operator !=(TuningInfoAtsc left, TuningInfoAtsc right) {
            return !Equals(left, right);
        }

        public override string BuildInitializer() {
            // Doubled braces emit literal braces, and D prints the kHz figure without group
            // separators, unlike N0 in ToString; a default instance gives "{ <kHz>,
            // Modulation.VSB_8, DeliverySystem.ATSC },".
            return $"{{ {FrequencyKHz:D}, Modulation.{Modulation}, DeliverySystem.{DeliverySystem} }},";
        }

        public override bool CheckIsSimilar(TuningInfoBase other) {
            return other is TuningInfoAtsc info &&
                   info.Frequency == Frequency &&
                   info.Modulation == Modulation;
        }

        public bool Equals(TuningInfoAtsc other) {
            if (other is null) {
                return false;
            }

            if (ReferenceEquals(this, other)) {
                return true;
            }

            return Frequency == other.Frequency && Modulation == other.Modulation;
        }

        public override bool Equals(object obj) {
            if (ReferenceEquals(this, obj)) {
                return true;
            }

            return obj is TuningInfoAtsc info && Equals(info);
        }

        /// <summary>
        /// A tuning of any other type becomes null through as, so it compares unequal.
        /// </summary>
        public override bool Equals(TuningInfoBase other) {
            return Equals(other as TuningInfoAtsc);
        }

        public override int GetHashCode() {
            // unchecked lets the multiply by 397 wrap silently even when the project builds in a
            // checked context.
            unchecked {
                return (Frequency.GetHashCode() * 397) ^ (int)Modulation;
            }
        }

        public override string ToString() {
            return $"Frequency: {FrequencyKHz:N0} kHz, Modulation: {Modulation.GetDescription()}, System: {DeliverySystem.GetDescription()}";
        }
    }
}
