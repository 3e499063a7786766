/*
 * Attribute that tags a field with one CompressionKinds value, read back through CompressionKind;
 * only one may be applied per field.
 */
using System;
using Emby.Media.Model.Enums;

namespace Emby.Media.Model.Attributes
{
    [AttributeUsage(
        AttributeTargets.Field,
        AllowMultiple = false)]
    public class CompressionAttribute : Attribute
    {
        public CompressionAttribute(CompressionKinds compressionKind)
        {
            CompressionKind = compressionKind;
        }

        public CompressionKinds CompressionKind { get; }
    }
}
