namespace Emby.Codecs.Amf
{
    internal static class Amf
    {
        #region Parameters

        /// <summary>Whether encoders by default are enabled or preview.</summary>
        public static bool AmfEncodersEnableByDefault { get; set;  } = true;

        /// <summary>
        /// Mutable static state shared process-wide; a change affects every later reader.
        /// </summary>
        public static int AmfEncodersDefaultBasePriority { get; set; } = 25;

        #endregion
    }
}
