/*
 * Field attribute, allowed once per field, that tags the field with one VideoMediaTypes value,
 * read back through VideoMediaType.
 */
using Emby.Media.Model.Enums;
using System;

namespace Emby.Media.Model.Attributes
{
    [AttributeUsage(AttributeTargets.Field, AllowMultiple = false)]
    public sealed class VideoMediaTypeAttribute : Attribute
    {
        public VideoMediaTypeAttribute(VideoMediaTypes videoMediaType) => VideoMediaType = videoMediaType;

        public VideoMediaTypes VideoMediaType { get; }
    }
}
