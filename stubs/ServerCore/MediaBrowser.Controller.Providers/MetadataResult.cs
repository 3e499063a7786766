// Stand-in for the server core: what a metadata provider found: the item and its people.
using System.Collections.Generic;
using MediaBrowser.Controller.Entities;
using MediaBrowser.Model.Entities;
using MediaBrowser.Model.Providers;

namespace MediaBrowser.Controller.Providers
{
    public class MetadataResult<T> where T : BaseItem
    {
        public T Item { get; set; }

        public bool HasMetadata { get; set; }

        public bool QueriedById { get; set; }

        public List<PersonInfo> People { get; set; } = new List<PersonInfo>();

        public void ResetPeople() => People.Clear();

        public void AddPerson(PersonInfo person) => People.Add(person);

        public RemoteSearchResult ToRemoteSearchResult(string providerName)
        {
            return new RemoteSearchResult
            {
                Name = Item.Name,
                Overview = Item.Overview,
                ProviderIds = new ProviderIdDictionary(Item.ProviderIds),
                ProductionYear = Item.ProductionYear,
                PremiereDate = Item.PremiereDate,
                IndexNumber = Item.IndexNumber,
                ParentIndexNumber = Item.ParentIndexNumber,
                SearchProviderName = providerName
            };
        }
    }
}
