// Stand-in for the server core: string helpers.
using System;
using System.Security.Cryptography;
using System.Text;

namespace MediaBrowser.Common.Extensions
{
    public static class BaseExtensions
    {
        /// <summary>The MD5 hash of the text as a Guid: a stable id made from a name or a path.</summary>
        public static Guid GetMD5(this string str)
        {
            return new Guid(MD5.HashData(Encoding.Unicode.GetBytes(str)));
        }
    }
}
