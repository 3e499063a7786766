/*
 * Describes one satellite orbital position as a tuning service, serialized under the root element
 * Satellite. PositionKey is the position in tenths of a degree, east when zero or positive and
 * west when negative; Key, Position, FullName and the ordering are all derived from it, with no
 * country code. SanitizeName strips every textual form of Position from Name.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using Emby.TV.Dtv.Model.Tuning.Enums;

namespace Emby.TV.Dtv.Model.Tuning.Setup
{
    [XmlRoot(ElementName="Satellite")]
    public class DvbSatService :
            DtvServiceBase<TuningInfoDvbS, TransponderListDvbS>
    {
        #region Overrides of DtvServiceBase
        public override string FullName
        {
            get
            {
                return string.Format("{0} ({1})", Name, Position);
            }
        }

        public bool IsCBand { get; set; }

        public override string Key
        {
            get
            {
                int position = Math.Abs(PositionKey);
                var ed = (PositionKey >= 0) ? "E" : "W";
                // PositionKey 192 gives "dvbs_E_0192", and -300 gives "dvbs_W_0300"; zero counts
                // as east.
                return string.Format("dvbs_{0}_{1:D4}", ed, position);
            }
        }

        public string Position
        {
            get
            {
                double position = Math.Abs(PositionKey / 10d);
                var ed = (PositionKey >= 0) ? "E" : "W";
                // 192 gives "19.2° E" and -300 gives "30.0° W", with the decimal separator of the
                // current culture.
                return string.Format("{0:N1}° {1}", position, ed);
            }
        }

        public int PositionKey { get; set; }

        public override TunerType TunerType
        {
            get { return TunerType.DVB_S; }
        }
        #endregion

        #region Overrides of DtvServiceBase<TuningInfoDvbS,TransponderListDvbS>
        public override int CompareTo(DtvServiceBase<TuningInfoDvbS, TransponderListDvbS> other)
        {
            var otherSat = other as DvbSatService;
            // Orders by PositionKey, west before east; a null or non-satellite other becomes a
            // null Int32?, which CompareTo(object) ranks below any value.
            return PositionKey.CompareTo((otherSat != null) ? otherSat.PositionKey : new Int32?());
        }
        #endregion

        public int? EasternOffset { get; set; }
        public int? WesternOffset { get; set; }

        public void SanitizeName()
        {
            // Requires a non-null Name. For 192 the forms are "19.2° E", "19.2°E", "19.2 E",
            // "19.2E", "19.2°" and "19.2", longest first, so a full match is removed before its
            // fragments.
            var posStrings = new List<string>();
            posStrings.Add(this.Position);
            posStrings.Add(this.Position.Replace(" ", string.Empty));
            posStrings.Add(this.Position.Replace("°", string.Empty));
            posStrings.Add(this.Position.Replace(" ", string.Empty).Replace("°", string.Empty));

            var s = this.Position.Replace("W", string.Empty).Replace("E", string.Empty).Trim();
            posStrings.Add(s);
            posStrings.Add(s.Replace("°", string.Empty));

            foreach (var position in posStrings)
            {
                var p = position;
                this.Name = this.Name.Replace(p, string.Empty);

                // Each form is also removed with the other decimal separator, so both "19,2°E" and
                // "19.2°E" go.
                if (p.Contains("."))
                    p = p.Replace(".", ",");
                else
                    p = p.Replace(",", ".");

                this.Name = this.Name.Replace(p, string.Empty);
            }

            this.Name = this.Name.Trim();
            // A trailing " at" left after removal is dropped: "Sat at 19.2°E" becomes "Sat at" and
            // then "Sat".
            if (this.Name.EndsWith(" at"))
            {
                this.Name = this.Name.Substring(0, this.Name.Length - 3).Trim();
            }
        }

        public override TransponderListDvbS Transponders { get; set; } = new TransponderListDvbS();
    }
}
