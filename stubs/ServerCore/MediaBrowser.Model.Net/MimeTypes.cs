// Stand-in for the server core: the MIME type of a file name, from ASP.NET Core's table of extensions with the
// media types it lacks.
using System;
using Microsoft.AspNetCore.StaticFiles;

namespace MediaBrowser.Model.Net
{
    public static class MimeTypes
    {
        private static readonly FileExtensionContentTypeProvider Provider = new FileExtensionContentTypeProvider
        {
            Mappings =
            {
                [".mkv"] = "video/x-matroska",
                [".mka"] = "audio/x-matroska",
                [".m3u8"] = "application/x-mpegURL"
            }
        };

        public static string GetMimeType(ReadOnlySpan<char> path)
        {
            return GetMimeType(path, true);
        }

        /// <summary>Without enableStreamDefault, an unknown extension gives null instead of application/octet-stream.</summary>
        public static string GetMimeType(ReadOnlySpan<char> path, bool enableStreamDefault)
        {
            return Provider.TryGetContentType(path.ToString(), out var contentType) ? contentType : enableStreamDefault ? "application/octet-stream" : null;
        }
    }
}
