/*
 * Field attribute that can repeat on one field; each instance holds a width, height and frame
 * rate, exposed raw or combined as Resolution and ResolutionWithRate values.
 */
using Emby.Media.Model.Types;
using System;

namespace Emby.Media.Model.Attributes
{
    [AttributeUsage(AttributeTargets.Field, AllowMultiple = true)]
    public class MaxResAndRateAttribute : Attribute
    {
        public MaxResAndRateAttribute(int width, int height, double frameRate)
        {
            this.Width = width;
            this.Height = height;
            this.FrameRate = frameRate;
        }

        public int Width { get; }

        public int Height { get; }

        public double FrameRate { get; }

        /// <summary>
        /// Each access builds a new value from the stored numbers.
        /// </summary>
        public Resolution Resolution => new Resolution(Width, Height);

        public ResolutionWithRate ResolutionWithRate => new ResolutionWithRate(Width, Height, FrameRate);
    }
}
