// Stand-in for the server core: a person of an item's cast or crew.
using System.Collections.Generic;
using MediaBrowser.Model.Entities;

namespace MediaBrowser.Controller.Entities
{
    public class PersonInfo : IHasProviderIds
    {
        public string Name { get; set; }

        public string Role { get; set; }

        public PersonType Type { get; set; }

        public int? SortOrder { get; set; }

        public string ImageUrl { get; set; }

        public Dictionary<string, string> ProviderIds { get; set; } = new ProviderIdDictionary();
    }
}
