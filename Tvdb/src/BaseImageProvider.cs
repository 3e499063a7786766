using System.Collections.Generic;
using MediaBrowser.Model.Dto;
using MediaBrowser.Model.Entities;
using MediaBrowser.Model.Providers;

namespace Tvdb
{
    /// <summary>
    /// Turns the artworks of a series or movie into images. The artwork type gives the image type: 1 banner,
    /// 2 poster, 3 background, 22 clear art, 23 clear logo of a series; 14 poster, 15 background, 16 banner, 24 clear
    /// art, 25 clear logo of a movie. Season artwork (6, 7, 8) and other types are left out.
    /// </summary>
    public abstract class BaseImageProvider
    {
        private static readonly Dictionary<int, ImageType> ImageTypes = new Dictionary<int, ImageType>
        {
            { 1, ImageType.Banner },
            { 2, ImageType.Primary },
            { 3, ImageType.Backdrop },
            { 22, ImageType.Art },
            { 23, ImageType.Logo },
            { 14, ImageType.Primary },
            { 15, ImageType.Backdrop },
            { 16, ImageType.Banner },
            { 24, ImageType.Art },
            { 25, ImageType.Logo }
        };

        public string Name => Plugin.StaticName;

        protected List<RemoteImageInfo> GetImages(List<TvdbArtwork> artworks)
        {
            var list = new List<RemoteImageInfo>();

            foreach (var artwork in artworks ?? new List<TvdbArtwork>())
            {
                if (!ImageTypes.TryGetValue(artwork.type, out var type))
                {
                    continue;
                }

                var image = new RemoteImageInfo
                {
                    Type = type,
                    Url = artwork.image,
                    ThumbnailUrl = artwork.thumbnail,
                    ProviderName = Name
                };

                if (artwork.height > 0 && artwork.width > 0)
                {
                    image.Height = artwork.height;
                    image.Width = artwork.width;
                }

                if (artwork.score > 0)
                {
                    image.CommunityRating = artwork.score;
                    image.RatingType = RatingType.Likes;
                }

                if (!string.IsNullOrEmpty(artwork.language))
                {
                    image.Language = EntryPoint.Instance.ConvertToServerLanguage(artwork.language);
                }

                list.Add(image);
            }

            return list;
        }
    }
}
