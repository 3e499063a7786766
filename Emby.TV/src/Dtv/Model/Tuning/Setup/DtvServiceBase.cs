/*
 * Common base of all tuning services: names, a key, a tuner type and an untyped view of the
 * transponder list, with ordering through CompareTo and persistence as XML files. SaveToXmlFile
 * sorts the transponders by frequency and writes the runtime type; LoadFromXmlFile reads back a
 * caller-chosen derived type T. The untyped CompareTo(object) dispatches to the abstract
 * CompareTo(DtvServiceBase), which the generic subclass narrows further.
 */
using System;
using System.IO;
using System.Text;
using System.Xml;
using System.Xml.Serialization;
using Emby.TV.Dtv.Model.Tuning.Enums;

namespace Emby.TV.Dtv.Model.Tuning.Setup
{
    [Serializable]
    public abstract class DtvServiceBase
        : IComparable<DtvServiceBase>, IComparable
    {
        #region Public methods
        /// <summary>
        /// Compares two instances in a null-safe manner
        /// </summary>
        /// <param name="x">The x.</param>
        /// <param name="y">The y.</param>
        /// <returns></returns>
        public static int Comparison(DtvServiceBase x, DtvServiceBase y)
        {
            if (x == null && y == null)
                return 0;
            if (x == null)
                return -1;
            if (y == null)
                return 1;
            return x.CompareTo(y);
        }

        public static T LoadFromXmlFile<T>(string fileName) where T : DtvServiceBase
        {
            // T must match the type written by SaveToXmlFile (for DvbSatService the root element
            // is Satellite), because the serializer expects T's root element.
            var serializer = new XmlSerializer(typeof(T));
            var file = new FileInfo(fileName);
            using (var stream = file.OpenRead())
            {
                var reader = new XmlTextReader(stream);
                reader.Normalization = true;
                // With no resolver, external entities or documents referenced from the file are
                // not fetched.
                reader.XmlResolver = null;
                return (T)serializer.Deserialize(reader);
            }
        }
        #endregion

        #region IComparable Members

        /// <summary>
        /// A null object sorts before this one, the same instance is equal, and a non-service
        /// argument throws ArgumentException.
        /// </summary>
        public int CompareTo(Object obj)
        {
            if (obj == null)
                return 1;

            if (ReferenceEquals(this, obj))
                return 0;

            var dtvServiceBase = obj as DtvServiceBase;
            if (dtvServiceBase == null)
                throw new ArgumentException("Object must be of type DtvServiceBase");
            return CompareTo(dtvServiceBase);
        }
        #endregion

        #region Public methods
        public void SaveToXmlFile(string serviceFileName)
        {
            var file = new FileInfo(serviceFileName);
            // Serializing with the runtime type writes the derived members and honors a derived
            // XmlRoot.
            var serializer = new XmlSerializer(this.GetType());

            //sort for frequency
            TranspondersBase.SortByFrequency();

            // The sort above reorders this instance's own list, so TranspondersBase must be
            // non-null; FileMode.Create replaces any existing file contents.
            using (var stream = file.Open(FileMode.Create))
            {
                var writer = new XmlTextWriter(stream, Encoding.UTF8)
                {
                    Formatting = Formatting.Indented
                };
                serializer.Serialize(writer, this);
            }
        }

        /// <summary>
        /// Returns FullName, so a satellite shows as, e.g., "Name (19.2° E)".
        /// </summary>
        public override string ToString()
        {
            return FullName;
        }
        #endregion

        #region DtvServiceBase members
        public string Name { get; set; }
        public string ShortName { get; set; }

        /// <summary>
        /// These three are get-only and computed by each service, so they are not stored in the
        /// XML.
        /// </summary>
        public abstract string FullName { get; }
        public abstract string Key { get; }
        public abstract TunerType TunerType { get; }

        /// <summary>
        /// Hidden from property grids and from serialization; the typed Transponders property
        /// carries the data.
        /// </summary>
        [XmlIgnore]
        [System.ComponentModel.Browsable(false)]
        public abstract ITransponderListBase TranspondersBase { get; }
        #endregion

        #region IComparable<DtvServiceBase> Members

        public abstract int CompareTo(DtvServiceBase other);
        #endregion
    }
}
