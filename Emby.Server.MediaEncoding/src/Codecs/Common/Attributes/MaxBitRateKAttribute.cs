/*
 * Records a rate limit for a field, given in kbps and converted once at construction through
 * BitRate.Fromkbps; EnumExtensions.GetBitRate reads back the resulting BitRate.
 */
using System;
using Emby.Server.MediaEncoding.Codecs.Common.Types;

namespace Emby.Server.MediaEncoding.Codecs.Common.Attributes
{
    [AttributeUsage(AttributeTargets.Field, AllowMultiple = false)]
    public class MaxBitRateKAttribute : Attribute
    {
        public MaxBitRateKAttribute(double kbps)
        {
            Rate = BitRate.Fromkbps(kbps);
        }

        public BitRate Rate { get; }
    }
}
