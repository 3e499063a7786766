/*
 * Holds the names and details of one codec profile. ToString shows Description, or ShortName when
 * Description is null; an empty Description is still used.
 */
namespace Emby.Server.MediaEncoding.Codecs.Common.Types
{
    public class ProfileInformation
    {
        public ProfileInformation(
            string shortName,
            string description,
            string details,
            string id)
        {
            ShortName = shortName;
            Description = description;
            Details = details;
            Id = id;
        }

        public string ShortName { get; }

        public string Description { get; }

        public string Details { get; }

        public string Id { get; }

        public override string ToString() => Description ?? ShortName;
    }
}
