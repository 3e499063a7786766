/*
 * Field attribute, allowed once per field, that stores a maximum bit rate given in kilobits per
 * second as a BitRate.
 */
using Emby.Media.Model.Types;
using System;

namespace Emby.Media.Model.Attributes
{
    [AttributeUsage(AttributeTargets.Field, AllowMultiple = false)]
    public class MaxBitRateKAttribute : Attribute
    {
        public MaxBitRateKAttribute(double kbps)
        {
            this.Rate = BitRate.Fromkbps(kbps);
        }

        public BitRate Rate { get; }
    }
}
