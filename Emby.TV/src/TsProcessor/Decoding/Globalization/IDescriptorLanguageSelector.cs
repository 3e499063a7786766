using System.Collections.Generic;

using Emby.TV.Dtv.Model.Descriptors.Interfaces;

namespace Emby.TV.TsProcessor.Decoding.Globalization;

/// <summary>
/// Defines the methods required to select the desired/best language specific descriptor
/// within a group of the same language specific descriptor.
/// </summary>
public interface IDescriptorLanguageSelector
{
    /// <summary>
    /// Selects the desired/best language specific descriptor within a group of the same
    /// language specific descriptor.
    /// </summary>
    T SelectDescriptor<T>(IEnumerable<T> descriptors) where T : class, ILanguageSpecificDescriptor;

    /// <summary>
    /// Selects the desired/best language specific descriptors within multiple groups of
    /// the same language specific descriptors.
    /// </summary>
    IEnumerable<T> SelectDescriptors<T>(IEnumerable<T> descriptors) where T : class, ILanguageSpecificDescriptor;
}
