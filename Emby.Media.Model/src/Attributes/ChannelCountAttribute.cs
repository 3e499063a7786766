/*
 * Attribute that stores one channel count on a field; the constructor accepts any int, including
 * zero or negative.
 */
using System;

namespace Emby.Media.Model.Attributes
{
    [AttributeUsage(
        AttributeTargets.Field,
        AllowMultiple = false)]
    public class ChannelCountAttribute : Attribute
    {
        public ChannelCountAttribute(int channels)
        {
            Channels = channels;
        }

        public int Channels { get; }
    }
}
