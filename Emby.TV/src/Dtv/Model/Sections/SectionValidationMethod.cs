namespace Emby.TV.Dtv.Model.Sections
{
    /// <summary>
    /// Specifies what the low level should do when dealing with a section
    /// </summary>
    public enum SectionValidationMethod
    {
        /// <summary>
        /// Ignore is 0, so a default value selects Ignore.
        /// </summary>
        Ignore,
        Check,
        Compute
    }
}
