// Stand-in for the server core: the MIME type of a file name, from ASP.NET Core's table of extensions.
using System;
using Microsoft.AspNetCore.StaticFiles;

namespace MediaBrowser.Model.Net
{
    public static class MimeTypes
    {
        private static readonly FileExtensionContentTypeProvider Provider = new FileExtensionContentTypeProvider();

        public static string GetMimeType(ReadOnlySpan<char> path)
        {
            return Provider.TryGetContentType(path.ToString(), out var contentType) ? contentType : "application/octet-stream";
        }
    }
}
