// Stand-in for the client app: its service root, holding one service per type as the app registers them.
using System;
using System.Collections.Generic;

namespace Emby.Client.Model.Services
{
    public class ServiceRoot : IServiceRoot
    {
        private readonly Dictionary<Type, object> services = new Dictionary<Type, object>();

        public void Register<T>(T service)
        {
            services[typeof(T)] = service;
        }

        public T GetService<T>()
        {
            if (services.TryGetValue(typeof(T), out var service))
            {
                return (T)service;
            }

            throw new InvalidOperationException("No service registered for " + typeof(T).FullName);
        }
    }
}
