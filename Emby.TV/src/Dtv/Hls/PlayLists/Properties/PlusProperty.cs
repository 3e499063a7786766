namespace Emby.TV.Dtv.Hls.PlayLists.Properties
{
    /// <summary>
    /// Represents a Plus(+) property and its value (included in tag attributes).
    /// <br />
    /// An example input line for tag-attributes:
    /// <br />
    /// [...] start="20210305T20:19:18+01:00" recordingpath="/recordings/RTL_Television#4_20210305_201918_3260_Please_Marry_Me_-_Rtl_Z_Sitcom_mit_Heiraten_und_Alles[...].m3u8" expires="20210312T21:09:59+01:00" fullhd="0" uhd="0" hd="0" availablehd="0" VIDEO-RANGE="SDR"
    /// </summary>
    public class PlusProperty
    {
        /// <summary>
        /// Creates a PlusProperty instance
        /// </summary>
        /// <param name="propertyType">Property type.</param>
        /// <param name="value">Value of the property.</param>
        public PlusProperty(PlusPropertyType propertyType, string value)
        {
            // Instances are immutable. PropertyParser passes in values with their surrounding
            // double quotes already removed, and only for keys found in its alias map.
            this.PropertyType = propertyType;
            this.Value = value;
        }
        #region Properties

        /// <summary>
        /// Type of this property.
        /// </summary>
        public PlusPropertyType PropertyType { get; }

        /// <summary>
        /// Property value.
        /// </summary>
        public string Value { get; }

        #endregion
    }
}
