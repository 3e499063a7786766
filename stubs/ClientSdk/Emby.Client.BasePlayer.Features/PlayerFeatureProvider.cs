// Stand-in for the client app: the features a player registers, looked up by type.
using System;
using System.Collections.Generic;
using System.Linq;
using Emby.Client.Model.Players.Features;

namespace Emby.Client.BasePlayer.Features
{
    /// <summary>
    /// Keyed by type argument, not runtime type; re-registering replaces, unknown types give
    /// default, flags only accumulate.
    /// </summary>
    public class PlayerFeatureProvider
    {
        private readonly Dictionary<Type, object> implementations = new Dictionary<Type, object>();

        public PlayerFeatures Features { get; private set; }

        public void RegisterFeatureImplementation<T>(T implementation)
        {
            implementations[typeof(T)] = implementation;
            if (implementation is PlayerFeatureBase feature)
            {
                feature.FeatureProvider = this;
            }
        }

        public void RegisterFeature(PlayerFeatures features)
        {
            Features |= features;
        }

        public T GetFeatureImplementation<T>()
        {
            return implementations.TryGetValue(typeof(T), out var implementation) ? (T)implementation : default;
        }

        public IEnumerable<T> GetAllFeatureOfType<T>()
        {
            return implementations.Values.OfType<T>().Distinct();
        }
    }
}
