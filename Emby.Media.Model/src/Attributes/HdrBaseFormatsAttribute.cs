/*
 * Attribute that tags a field with one HdrBaseFormats value, exposed as HdrBaseFormat; only a
 * single instance is allowed per field.
 */
using System;
using Emby.Media.Model.Enums;

namespace Emby.Media.Model.Attributes
{
    [AttributeUsage(
        AttributeTargets.Field,
        AllowMultiple = false)]
    public class HdrBaseFormatsAttribute : Attribute
    {
        public HdrBaseFormatsAttribute(HdrBaseFormats hdrBaseFormat)
        {
            HdrBaseFormat = hdrBaseFormat;
        }

        public HdrBaseFormats HdrBaseFormat { get; }
    }
}
