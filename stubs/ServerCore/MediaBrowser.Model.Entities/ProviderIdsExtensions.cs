// Stand-in for the server core: reading and writing the provider ids of an item or lookup.
using System.Collections.Generic;

namespace MediaBrowser.Model.Entities
{
    public static class ProviderIdsExtensions
    {
        public static bool HasProviderId(this IHasProviderIds instance, MetadataProviders provider)
        {
            return !string.IsNullOrEmpty(instance.GetProviderId(provider));
        }

        public static string GetProviderId(this IHasProviderIds instance, MetadataProviders provider)
        {
            return instance.ProviderIds != null && instance.ProviderIds.TryGetValue(provider.ToString(), out var id) ? id : null;
        }

        /// <summary>An empty value removes the id.</summary>
        public static void SetProviderId(this IHasProviderIds instance, MetadataProviders provider, string value)
        {
            instance.ProviderIds ??= new ProviderIdDictionary();
            if (string.IsNullOrEmpty(value))
            {
                instance.ProviderIds.Remove(provider.ToString());
            }
            else
            {
                instance.ProviderIds[provider.ToString()] = value;
            }
        }
    }
}
