namespace Emby.TV.Dtv.Model.Descriptors.Interfaces
{
    /// <summary>
    /// Represents a descriptor that allows entering language information
    /// </summary>
    public interface ILanguageSpecificDescriptor
    {
        /// <summary>
        /// A string determining the three-letter ISO 639 language identifier
        /// </summary>
        string Iso639LanguageCode { get; }
    }
}
