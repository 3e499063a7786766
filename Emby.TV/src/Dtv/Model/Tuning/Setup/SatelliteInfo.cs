/*
 * Holds an immutable satellite name and a decimal position in degrees, negative meaning west and
 * zero counting as east; ToString shows -30 as "Satellite: 30.0° W".
 */
using System;

namespace Emby.TV.Dtv.Model.Tuning.Setup
{
    [Serializable]
    public class SatelliteInfo
    {
        public SatelliteInfo(string name, decimal position)
        {
            this.Name = name;
            this.Position = position;
        }

        public string Name { get; }
        public decimal Position { get; }

        public override string ToString()
        {
            String tune = Position < 0 ? "W" : "E";

            return String.Format("Satellite: {0:N1}° {1}", Math.Abs(Position), tune);
        }
    }
}
