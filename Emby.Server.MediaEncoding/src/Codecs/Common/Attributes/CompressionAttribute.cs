/*
 * Tags a field with one CompressionKinds value, which is stored exactly as given. AllowMultiple is
 * false, so a field can carry at most one kind.
 */
using System;
using Emby.Server.MediaEncoding.Codecs.Common.Enums;

namespace Emby.Server.MediaEncoding.Codecs.Common.Attributes
{
    [AttributeUsage(AttributeTargets.Field, AllowMultiple = false)]
    public class CompressionAttribute : Attribute
    {
        public CompressionAttribute(CompressionKinds compressionKind)
        {
            CompressionKind = compressionKind;
        }

        public CompressionKinds CompressionKind { get; }
    }
}
