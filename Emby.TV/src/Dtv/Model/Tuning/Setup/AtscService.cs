/*
 * Describes an ATSC tuning setup for one country: names, a country code and an ATSC transponder
 * list, keyed and ordered by country code and short name. SanitizeName rewrites ShortName first
 * and then Name through GetSanitizedName, so a Name that cleans to empty takes the cleaned short
 * name.
 */
using System;
using System.IO;
using System.Linq;
using System.Xml.Serialization;
using Emby.TV.Dtv.Model.Tuning.Enums;

namespace Emby.TV.Dtv.Model.Tuning.Setup
{
    public class AtscService :
            DtvServiceBase<TuningInfoAtsc, TransponderListAtsc>, IServiceCountryInfo
    {
        public string CountryCode { get; set; }
        #region Overrides of DtvServiceBase
        public override string FullName
        {
            get { return Name; }
        }

        public override string Key
        {
            // CountryCode "US" and ShortName "Cable" give "atsc_US_Cable"; a null part formats as
            // empty text, e.g. "atsc__Cable".
            get{ return string.Format("atsc_{0}_{1}", CountryCode, ShortName); }
        }
        public override TunerType TunerType
        {
            get { return TunerType.ATSC; }
        }
        #endregion

        #region Overrides of DtvServiceBase<TuningInfoAtsc,TransponderListAtsc>
        public override int CompareTo(DtvServiceBase<TuningInfoAtsc, TransponderListAtsc> other)
        {
            // Keys that differ only by case, such as "atsc_US_Cable" and "atsc_us_cable", compare
            // as 0; a null other gets a positive result and so sorts before this one.
            return StringComparer.OrdinalIgnoreCase.Compare(Key, (other != null) ? other.Key : null);
        }
        #endregion

        public void SanitizeName()
        {
            // Both names must be non-null, since GetSanitizedName calls Replace on them; ShortName
            // also loses its inner spaces, so "my-cable_x" becomes "My Cable X" and then
            // "MyCableX".
            this.ShortName = GetSanitizedName(this.ShortName).Replace(" ", string.Empty);
            this.Name = GetSanitizedName(this.Name);
            // Runs after ShortName is cleaned, so a Name made only of separators, e.g. "--", takes
            // the cleaned short name.
            if (this.Name.Length == 0)
            {
                this.Name = this.ShortName;
            }
        }

        private string GetSanitizedName(string name)
        {
            //remove invalid path chars and readability chars
            foreach (string c in (new string[] { ".", ",", ":", "-", "_" }).Concat(Path.GetInvalidPathChars().Select(e => e.ToString())))
            {
                // Each separator and each character the platform reports as invalid in paths
                // becomes a space, so "a.b" becomes "a b".
                name = name.Replace(c, " ");
            }

            //make sure there are no double spaces (by replacing twice)
            name = name.Replace("  ", " ");
            name = name.Replace("  ", " ");

            //remove leading and trailing spaces
            name = name.Trim(); ;
            if (name.Length == 0)
            {
                return name;
            }

            //make sure every word starts with a upper case
            char[] fixCase = name.ToCharArray();
            if (char.IsLower(fixCase[0]))
            {
                fixCase[0] = char.ToUpper(fixCase[0]);
            }

            // Only lower-case letters after a space are raised; other letters keep their case, so
            // "abc west" becomes "Abc West" and "ABC" stays.
            for (int i = 1; i < fixCase.Length; i++)
            {
                if (fixCase[i - 1] == ' ' && char.IsLower(fixCase[i]))
                {
                    fixCase[i] = char.ToUpper(fixCase[i]);
                }
            }

            return new string(fixCase);
        }

        public override TransponderListAtsc Transponders { get; set; } = new TransponderListAtsc();
    }

}
