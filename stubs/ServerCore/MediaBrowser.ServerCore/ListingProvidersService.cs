// Stand-in for the server core: the guide data (listings) providers of the parts, as the live TV setup lists them
// and asks one for the lineups of a country and postal code.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using MediaBrowser.Common;
using MediaBrowser.Common.Extensions;
using MediaBrowser.Controller.LiveTv;
using MediaBrowser.Controller.Net;
using MediaBrowser.Model.Dto;
using MediaBrowser.Model.LiveTv;
using MediaBrowser.Model.Services;

namespace MediaBrowser.ServerCore
{
    [Route("/LiveTv/ListingProviders/Available", "GET")]
    [Authenticated(Roles = "admin")]
    public class GetAvailableListingProviders
    {
    }

    [Route("/LiveTv/ListingProviders/Lineups", "GET")]
    [Authenticated(Roles = "admin")]
    public class GetLineups
    {
        public string Id { get; set; }

        public string Type { get; set; }

        public string Location { get; set; }

        public string Country { get; set; }
    }

    public class ListingProviderTypeInfo
    {
        public string Name { get; set; }

        public string Id { get; set; }
    }

    public class ListingProvidersService : IService, IRequiresRequest
    {
        private readonly IApplicationHost _appHost;

        public ListingProvidersService(IApplicationHost appHost)
        {
            _appHost = appHost;
        }

        public IRequest Request { get; set; }

        public object Get(GetAvailableListingProviders request)
        {
            return _appHost.GetExports<IListingsProvider>().Select(p => new ListingProviderTypeInfo { Name = p.Name, Id = p.Type }).ToList();
        }

        public async Task<object> Get(GetLineups request)
        {
            var provider = _appHost.GetExports<IListingsProvider>().FirstOrDefault(p => string.Equals(p.Type, request.Type, StringComparison.OrdinalIgnoreCase))
                ?? throw new ResourceNotFoundException("No listings provider of type " + request.Type);
            // The info holds only the request's id, type and country, unlike the server, which for
            // a non-empty id loads that listings provider's saved settings, such as its
            // credentials, from the live TV options.
            var info = new ListingsProviderInfo { Id = request.Id, Type = provider.Type, Country = request.Country };
            List<NameIdPair> lineups = await provider.GetLineups(info, request.Country, request.Location, Request.CancellationToken).ConfigureAwait(false);
            return lineups;
        }
    }
}
