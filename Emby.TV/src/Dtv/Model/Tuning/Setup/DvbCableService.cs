/*
 * Describes a DVB-C cable tuning setup for one country: names, a country code and a cable
 * transponder list, keyed and ordered by country code and short name. SanitizeName cleans
 * ShortName before Name so that an empty Name can take the cleaned short name, and
 * GetSanitizedName does the character replacement, space collapsing and word capitalization for
 * both.
 */
using System;
using System.IO;
using System.Linq;
using System.Xml.Serialization;
using Emby.TV.Dtv.Model.Tuning.Enums;

namespace Emby.TV.Dtv.Model.Tuning.Setup
{
    public class DvbCableService :
            DtvServiceBase<TuningInfoDvbC, TransponderListDvbC>, IServiceCountryInfo
    {
        public string CountryCode { get; set; }
        #region Overrides of DtvServiceBase
        public override string FullName
        {
            get { return Name; }
        }

        public override string Key
        {
            // CountryCode "DE" and ShortName "CityNet" give "dvbc_DE_CityNet".
            get { return string.Format("dvbc_{0}_{1}", CountryCode, ShortName); }
        }

        public override TunerType TunerType
        {
            get { return TunerType.DVB_C; }
        }
        #endregion

        #region Overrides of DtvServiceBase<TuningInfoDvbC,TransponderListDvbC>
        public override int CompareTo(DtvServiceBase<TuningInfoDvbC, TransponderListDvbC> other)
        {
            // Case-insensitive ordinal comparison of keys; the key is never null, so a null other
            // always yields a positive result.
            return StringComparer.OrdinalIgnoreCase.Compare(this.Key, (other != null) ? other.Key : null);
        }
        #endregion
        public void SanitizeName()
        {
            // ShortName and Name must be non-null; ShortName "city:net" becomes "City Net" and
            // then "CityNet".
            this.ShortName = GetSanitizedName(this.ShortName).Replace(" ", string.Empty);
            this.Name = GetSanitizedName(this.Name);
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
                // Replaces with a space rather than removing, so "a-b" keeps a word break and
                // becomes "A B".
                name = name.Replace(c, " ");
            }

            //make sure there are no double spaces (by replacing twice)
            name = name.Replace("  ", " ");
            // Two passes shrink runs of up to four spaces to one: four become two, then one; five
            // end as two.
            name = name.Replace("  ", " ");

            //remove leading and trailing spaces
            name = name.Trim(); ;
            if (name.Length == 0)
            {
                return name;
            }

            //make sure every word starts with a upper case
            char[] fixCase = name.ToCharArray();
            // The first character is raised separately because the loop below starts at index 1.
            if (char.IsLower(fixCase[0]))
            {
                fixCase[0] = char.ToUpper(fixCase[0]);
            }

            for (int i = 1; i < fixCase.Length; i++)
            {
                if (fixCase[i - 1] == ' ' && char.IsLower(fixCase[i]))
                {
                    fixCase[i] = char.ToUpper(fixCase[i]);
                }
            }

            return new string(fixCase);
        }

        public override TransponderListDvbC Transponders { get; set; } = new TransponderListDvbC();
    }
}
