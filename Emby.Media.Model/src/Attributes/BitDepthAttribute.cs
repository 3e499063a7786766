/*
 * Attribute that carries a bit depth for a field; AllowMultiple lets one field list several
 * depths.
 */
using System;

namespace Emby.Media.Model.Attributes
{
    [AttributeUsage(
        AttributeTargets.Field,
        AllowMultiple = true)]
    public class BitDepthAttribute : Attribute
    {
        public BitDepthAttribute(int bitDepth)
        {
            BitDepth = bitDepth;
        }

        public int BitDepth { get; }
    }
}
