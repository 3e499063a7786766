// Stand-in for the server core: the refresh of an item. The metadata providers fill the item's fields and ids; a video
// or audio file is probed through the media probe; the local image file providers and the remote image providers
// fill its images (remote ones are downloaded through the provider and saved under the data folder), each image
// sized by the image encoder; a video with no primary image gets one extracted from its file. Then the library is saved.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Threading.Tasks;
using MediaBrowser.Controller.Drawing;
using MediaBrowser.Controller.Entities;
using MediaBrowser.Controller.Entities.Movies;
using MediaBrowser.Controller.Entities.TV;
using MediaBrowser.Controller.Library;
using MediaBrowser.Controller.MediaEncoding;
using MediaBrowser.Controller.Providers;
using MediaBrowser.Model.Configuration;
using MediaBrowser.Model.Dlna;
using MediaBrowser.Model.Dto;
using MediaBrowser.Model.Entities;
using MediaBrowser.Model.MediaInfo;
using MediaBrowser.Model.Providers;

namespace MediaBrowser.ServerCore
{
    public partial class ProviderManager
    {
        // What identifies the item, its file and its users' data stays as it is; the providers fill the rest.
        private static readonly string[] KeptMembers =
        {
            nameof(BaseItem.InternalId), nameof(BaseItem.Id), nameof(BaseItem.ParentId), nameof(BaseItem.PresentationUniqueKey), nameof(BaseItem.Path),
            nameof(BaseItem.ProviderIds), nameof(BaseItem.ImageInfos), nameof(BaseItem.MediaStreams), nameof(BaseItem.UserData), nameof(BaseItem.IsLocked),
            nameof(BaseItem.Tags), nameof(BaseItem.OwnerId), nameof(BaseItem.DateCreated)
        };

        /// <summary>
        /// Runs ffmpeg with the arguments for a still image of the file and tells whether it succeeded; the start hands
        /// it Emby.Server.MediaEncoding's image extraction runner.
        /// </summary>
        public Func<string, string, CancellationToken, Task<bool>> ImageExtractor { get; set; }

        /// <summary>
        /// Refreshes the item, then (when recursive) its children, each before its own children; then the library is
        /// saved once (also when a refresh failed or was cancelled), not once for each item.
        /// </summary>
        public async Task RefreshItem(BaseItem item, MetadataRefreshOptions options, bool recursive, CancellationToken cancellationToken)
        {
            var library = _host.Resolve<ILibraryManager>();
            var refreshed = false;
            async Task Refresh(BaseItem current)
            {
                if (current.InternalId > 0)
                {
                    refreshed = true;
                    await RefreshItem(current, options, library, cancellationToken).ConfigureAwait(false);
                }

                if (recursive && current is Folder folder)
                {
                    foreach (var child in library.GetItemList(new InternalItemsQuery { Parent = folder }))
                    {
                        await Refresh(child).ConfigureAwait(false);
                    }
                }
            }

            try
            {
                await Refresh(item).ConfigureAwait(false);
            }
            finally
            {
                if (refreshed)
                {
                    library.UpdateItem(item);
                }
            }
        }

        private async Task RefreshItem(BaseItem item, MetadataRefreshOptions options, ILibraryManager library, CancellationToken cancellationToken)
        {
            var libraryOptions = library.GetLibraryOptions(item);
            var directoryService = new DirectoryService(_fileSystem);
            if (options.MetadataRefreshMode >= MetadataRefreshMode.Default && !item.IsLocked)
            {
                var found = await GetItemMetadata(item, libraryOptions, cancellationToken).ConfigureAwait(false);
                if (found != null)
                {
                    Merge(found, item, options.ReplaceAllMetadata);
                }
            }

            // After the providers, so that the file's own run time wins over the one they list.
            if (options.MetadataRefreshMode != MetadataRefreshMode.None)
            {
                await Probe(item, options, cancellationToken).ConfigureAwait(false);
            }

            if (options.ImageRefreshMode != MetadataRefreshMode.None)
            {
                await RefreshImages(item, libraryOptions, directoryService, options, cancellationToken).ConfigureAwait(false);
            }
        }

        private static string GetMediaType(BaseItem item)
        {
            return item.MediaType ?? (item is MediaBrowser.Controller.Entities.Audio.Audio ? MediaType.Audio : item is Movie || item is Episode ? MediaType.Video : null);
        }

        /// <summary>A video or audio file gets its streams, container and run time, when it has none yet or on a full refresh.</summary>
        private async Task Probe(BaseItem item, MetadataRefreshOptions options, CancellationToken cancellationToken)
        {
            var mediaType = GetMediaType(item);
            var probe = _host.Resolve<IMediaProbeManager>();
            if (probe == null || (mediaType != MediaType.Video && mediaType != MediaType.Audio) || !File.Exists(item.Path)
                || (item.MediaStreams.Length > 0 && options.MetadataRefreshMode != MetadataRefreshMode.FullRefresh))
            {
                return;
            }

            var source = new MediaSourceInfo { Id = item.IdString, Path = item.Path, Protocol = MediaProtocol.File };
            var info = await Run(probe, () => probe.GetMediaInfo(new MediaInfoRequest { MediaSource = source, MediaType = mediaType == MediaType.Audio ? DlnaProfileType.Audio : DlnaProfileType.Video }, cancellationToken)).ConfigureAwait(false);
            if (info != null)
            {
                item.MediaType = mediaType;
                item.MediaStreams = info.MediaStreams.ToArray();
                item.Container = info.Container ?? item.Container;
                item.RunTimeTicks = info.RunTimeTicks ?? item.RunTimeTicks;
            }
        }

        /// <summary>The item as the metadata providers know it, looked up by its kind; null when none has it.</summary>
        private async Task<BaseItem> GetItemMetadata(BaseItem item, LibraryOptions libraryOptions, CancellationToken cancellationToken)
        {
            switch (item)
            {
                case Series series:
                    return (await GetMetadata<Series, SeriesInfo>(series.GetLookupInfo(libraryOptions), cancellationToken).ConfigureAwait(false)).Item;
                case Season season:
                    return (await GetMetadata<Season, SeasonInfo>(season.GetLookupInfo(libraryOptions), cancellationToken).ConfigureAwait(false)).Item;
                case Episode episode:
                    var lookup = Lookup(new EpisodeInfo { SeriesProviderIds = new ProviderIdDictionary(episode.Series?.ProviderIds), SeriesOrderInfo = episode.Series?.SeriesOrderInfo }, item, libraryOptions);
                    return (await GetMetadata<Episode, EpisodeInfo>(lookup, cancellationToken).ConfigureAwait(false)).Item;
                case Movie:
                    return (await GetMetadata<Movie, MovieInfo>(Lookup(new MovieInfo(), item, libraryOptions), cancellationToken).ConfigureAwait(false)).Item;
                case Person:
                    return (await GetMetadata<Person, PersonLookupInfo>(Lookup(new PersonLookupInfo(), item, libraryOptions), cancellationToken).ConfigureAwait(false)).Item;
                default:
                    return null;
            }
        }

        private static T Lookup<T>(T info, BaseItem item, LibraryOptions libraryOptions) where T : ItemLookupInfo
        {
            info.Name = item.Name;
            info.ProviderIds = new ProviderIdDictionary(item.ProviderIds);
            info.Year = item.ProductionYear;
            info.IndexNumber = item.IndexNumber;
            info.ParentIndexNumber = item.ParentIndexNumber;
            info.PremiereDate = item.PremiereDate;
            info.MetadataLanguage = libraryOptions?.PreferredMetadataLanguage;
            info.MetadataCountryCode = libraryOptions?.MetadataCountryCode;
            return info;
        }

        /// <summary>The found values fill what the item lacks, or replace what it has; provider ids are added.</summary>
        private static void Merge(BaseItem found, BaseItem item, bool replaceAll)
        {
            foreach (var property in found.GetType().GetProperties(BindingFlags.Public | BindingFlags.Instance))
            {
                if (!property.CanRead || property.GetSetMethod() == null || property.GetIndexParameters().Length > 0 || KeptMembers.Contains(property.Name)
                    || !property.DeclaringType.IsInstanceOfType(item))
                {
                    continue;
                }

                var value = property.GetValue(found);
                if (!IsEmpty(value) && (replaceAll || IsEmpty(property.GetValue(item))))
                {
                    property.SetValue(item, value);
                }
            }

            foreach (var id in found.ProviderIds.Where(i => !string.IsNullOrEmpty(i.Value)))
            {
                if (replaceAll || !item.ProviderIds.ContainsKey(id.Key))
                {
                    item.ProviderIds[id.Key] = id.Value;
                }
            }
        }

        private static bool IsEmpty(object value)
        {
            return value == null || (value is string text && text.Length == 0) || (value is ICollection collection && collection.Count == 0)
                || (value.GetType().IsValueType && value.Equals(Activator.CreateInstance(value.GetType())));
        }

        /// <summary>
        /// Keeps the images whose files are there (all go when they are to be replaced), then adds each missing type
        /// from the local files (all their backdrops, one image of each other type), then from the remote providers; a
        /// video with none gets a primary image from its file.
        /// </summary>
        private async Task RefreshImages(BaseItem item, LibraryOptions libraryOptions, IDirectoryService directoryService, MetadataRefreshOptions options, CancellationToken cancellationToken)
        {
            var images = options.ReplaceAllImages ? new List<ItemImageInfo>() : item.ImageInfos.Where(i => File.Exists(i.Path)).ToList();
            if (options.ImageRefreshMode >= MetadataRefreshMode.Default)
            {
                foreach (var provider in _host.GetExports<ILocalImageFileProvider>().Where(p => p.Supports(item)))
                {
                    var local = Run(provider, () => Task.FromResult(provider.GetImages(item, libraryOptions, directoryService))).Result ?? new List<LocalImageInfo>();
                    images.AddRange(local.Where(l => images.All(i => i.Type != l.Type)).GroupBy(l => l.Type).SelectMany(g => g.Key == ImageType.Backdrop ? g : g.Take(1)).Select(l => new ItemImageInfo { Path = l.FileInfo.FullName, Type = l.Type }).ToList());
                }

                foreach (var provider in _providers.Value.Images.OfType<IRemoteImageProviderWithOptions>().Where(p => p.Supports(item)))
                {
                    var missing = provider.GetSupportedImages(item).Where(t => images.All(i => i.Type != t)).ToList();
                    if (missing.Count == 0)
                    {
                        continue;
                    }

                    var fetchOptions = new RemoteImageFetchOptions { Item = item, LibraryOptions = libraryOptions, DirectoryService = directoryService };
                    var remote = (await Run(provider, () => provider.GetImages(fetchOptions, cancellationToken)).ConfigureAwait(false))?.ToList() ?? new List<RemoteImageInfo>();
                    foreach (var image in missing.Select(t => remote.FirstOrDefault(r => r.Type == t)).Where(r => r != null))
                    {
                        var path = await Run(provider, () => Download(provider, image, item, cancellationToken)).ConfigureAwait(false);
                        if (path != null)
                        {
                            images.Add(new ItemImageInfo { Path = path, Type = image.Type });
                        }
                    }
                }

                if (images.All(i => i.Type != ImageType.Primary) && GetMediaType(item) == MediaType.Video && File.Exists(item.Path) && ImageExtractor != null)
                {
                    var path = await ExtractImage(item, cancellationToken).ConfigureAwait(false);
                    if (path != null)
                    {
                        images.Add(new ItemImageInfo { Path = path, Type = ImageType.Primary });
                    }
                }
            }

            var encoder = (_host.Resolve<IImageProcessor>() as ImageProcessor)?.ImageEncoder;
            foreach (var image in images.Where(i => i.Width == 0 && encoder != null))
            {
                var size = encoder.GetImageSize(image.Path);
                (image.Width, image.Height, image.Orientation) = ((int)size.ImageSize.Width, (int)size.ImageSize.Height, size.ImageOrientation);
            }

            item.ImageInfos = images.ToArray();
        }

        private string GetImagePath(BaseItem item, ImageType type, string extension)
        {
            var folder = Path.Combine(_host.ApplicationPaths.DataPath, "metadata", item.GetClientId());
            Directory.CreateDirectory(folder);
            return Path.Combine(folder, type.ToString().ToLowerInvariant() + extension);
        }

        private async Task<string> Download(IRemoteImageProvider provider, RemoteImageInfo image, BaseItem item, CancellationToken cancellationToken)
        {
            var extension = Path.GetExtension(new Uri(image.Url).AbsolutePath);
            var path = GetImagePath(item, image.Type, string.IsNullOrEmpty(extension) ? ".jpg" : extension.ToLowerInvariant());
            using var response = await provider.GetImageResponse(image.Url, cancellationToken).ConfigureAwait(false);
            using (var file = new FileStream(path, FileMode.Create, FileAccess.Write))
            {
                await response.Content.CopyToAsync(file, cancellationToken).ConfigureAwait(false);
            }

            return path;
        }

        /// <summary>A frame a tenth of the way into the video (its start when the run time is unknown), as a jpg.</summary>
        private async Task<string> ExtractImage(BaseItem item, CancellationToken cancellationToken)
        {
            var path = GetImagePath(item, ImageType.Primary, ".jpg");
            var seconds = TimeSpan.FromTicks((item.RunTimeTicks ?? 0) / 10).TotalSeconds;
            var arguments = string.Format(CultureInfo.InvariantCulture, "-y -ss {0:0.###} -i \"{1}\" -threads 0 -v quiet -frames:v 1 -f image2 \"{2}\"", seconds, item.Path, path);
            try
            {
                return await ImageExtractor(item.Path, arguments, cancellationToken).ConfigureAwait(false) && File.Exists(path) ? path : null;
            }
            catch (Exception ex) when (ex is not OperationCanceledException)
            {
                _logger.ErrorException("Error extracting an image from {0}", ex, item.Path);
                return null;
            }
        }
    }
}
