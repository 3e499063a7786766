/*
 * Describes a PBDA tuning setup for one country: names, a country code and a PBDA transponder list
 * whose entries carry virtual channels. The key combines the prefix pbda, the country code and the
 * short name, and CompareTo orders services by that key alone, ignoring case. SanitizeName
 * rewrites ShortName and then Name through the private GetSanitizedName, letting an empty Name
 * fall back to the short name.
 */
using System;
using System.IO;
using System.Linq;
using System.Xml.Serialization;
using Emby.TV.Dtv.Model.Tuning.Enums;

namespace Emby.TV.Dtv.Model.Tuning.Setup
{
        public class PbdaService :
            DtvServiceBase<TuningInfoPbda, TransponderListPbda>, IServiceCountryInfo
        {
            public string CountryCode { get; set; }
            #region Overrides of DtvServiceBase
            public override string FullName
            {
                get { return Name; }
            }

            public override string Key
            {
                // A null CountryCode formats as empty text: null and "Local" give "pbda__Local".
                get { return string.Format("pbda_{0}_{1}", CountryCode, ShortName); }
            }

            public override TunerType TunerType
            {
                get { return TunerType.PBDA; }
            }
            #endregion

            #region Overrides of DtvServiceBase<TuningInfoPbda,TransponderListPbda>
            public override int CompareTo(DtvServiceBase<TuningInfoPbda, TransponderListPbda> other)
            {
                // A null other yields a positive result, placing null before this service when
                // sorted.
                return StringComparer.OrdinalIgnoreCase.Compare(this.Key, (other != null) ? other.Key : null);
            }
            #endregion
            public void SanitizeName()
            {
                // Name and ShortName must be non-null, because Replace is called on them;
                // "my_area" becomes "My Area" and then "MyArea".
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
                    // Replacing with a space keeps word boundaries, so the capitalization step can
                    // find them.
                    name = name.Replace(c, " ");
                }

                //make sure there are no double spaces (by replacing twice)
                name = name.Replace("  ", " ");
                name = name.Replace("  ", " ");

                //remove leading and trailing spaces
                name = name.Trim();;
                // Stops here for blank input, which also keeps fixCase[0] below from indexing an
                // empty array.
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
                    // A letter after a space is raised only when char.IsLower holds for it, using
                    // the current culture's rules for ToUpper.
                    if (fixCase[i - 1] == ' ' && char.IsLower(fixCase[i]))
                    {
                        fixCase[i] = char.ToUpper(fixCase[i]);
                    }
                }

                return new string(fixCase);
            }

        public override TransponderListPbda Transponders { get; set; } = new TransponderListPbda();
    }
}
