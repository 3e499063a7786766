/*
 * Describes a DVB-T terrestrial tuning setup for one country, holding names, a country code and a
 * terrestrial transponder list. Key joins the prefix dvbt, the country code and the short name,
 * and it alone drives CompareTo. SanitizeName normalizes ShortName and then Name through
 * GetSanitizedName.
 */
using System;
using System.IO;
using System.Linq;
using System.Xml.Serialization;
using Emby.TV.Dtv.Model.Tuning.Enums;

namespace Emby.TV.Dtv.Model.Tuning.Setup
{
    public class DvbTerrestrialService :
            DtvServiceBase<TuningInfoDvbT, TransponderListDvbT>, IServiceCountryInfo
    {
        public string CountryCode { get; set; }
        #region Overrides of DtvServiceBase
        public override string FullName
        {
            get { return Name; }
        }

        public override string Key
        {
            // CountryCode "FR" and ShortName "Paris" give "dvbt_FR_Paris".
            get{ return string.Format("dvbt_{0}_{1}", CountryCode, ShortName); }
        }
        public override TunerType TunerType
        {
            get { return TunerType.DVB_T; }
        }
        #endregion

        #region Overrides of DtvServiceBase<TuningInfoDvbT,TransponderListDvbT>
        public override int CompareTo(DtvServiceBase<TuningInfoDvbT, TransponderListDvbT> other)
        {
            // Services whose keys differ only by case compare as equal.
            return StringComparer.OrdinalIgnoreCase.Compare(Key, (other != null) ? other.Key : null);
        }
        #endregion

        public void SanitizeName()
        {
            // ShortName is cleaned first and then stripped of all spaces, e.g. "ile de france"
            // becomes "Ile De France" and then "IleDeFrance"; both names must be non-null.
            this.ShortName = GetSanitizedName(this.ShortName).Replace(" ", string.Empty);
            this.Name = GetSanitizedName(this.Name);
            // An empty Name after cleaning, e.g. one made only of dots, takes the cleaned
            // ShortName.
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
                // Replacements run one string at a time over the five separators followed by the
                // platform's invalid path characters.
                name = name.Replace(c, " ");
            }

            //make sure there are no double spaces (by replacing twice)
            name = name.Replace("  ", " ");
            name = name.Replace("  ", " ");

            //remove leading and trailing spaces
            name = name.Trim(); ;
            // Text made only of separators ends here as an empty string, before any character
            // indexing.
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

            for (int i = 1; i < fixCase.Length; i++)
            {
                // Only lower-case letters that follow a space are raised; letters after digits or
                // other symbols are left as they are.
                if (fixCase[i - 1] == ' ' && char.IsLower(fixCase[i]))
                {
                    fixCase[i] = char.ToUpper(fixCase[i]);
                }
            }

            return new string(fixCase);
        }

        public override TransponderListDvbT Transponders { get; set; } = new TransponderListDvbT();
    }

}
