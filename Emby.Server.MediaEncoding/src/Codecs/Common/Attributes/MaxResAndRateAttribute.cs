/*
 * Describes one width, height and frame-rate limit for a field. Because AllowMultiple is true, a
 * field can carry several of these, and EnumExtensions.GetResRates collects all of them as
 * ResolutionWithRate values.
 */
using System;
using Emby.Server.MediaEncoding.Codecs.Common.Types;

namespace Emby.Server.MediaEncoding.Codecs.Common.Attributes
{
    [AttributeUsage(AttributeTargets.Field, AllowMultiple = true)]
    public class MaxResAndRateAttribute : Attribute
    {
        public MaxResAndRateAttribute(int width, int height, double frameRate)
        {
            Width = width;
            Height = height;
            FrameRate = frameRate;
        }

        public int Width { get; }

        public int Height { get; }

        public double FrameRate { get; }

        /// <summary>
        /// Builds a new Resolution from the stored width and height on every access;
        /// ResolutionWithRate below does the same and adds the frame rate.
        /// </summary>
        public Resolution Resolution => new Resolution(Width, Height);

        public ResolutionWithRate ResolutionWithRate => new ResolutionWithRate(Width, Height, FrameRate);
    }
}
