/*
 * Adds bps, which wraps an int as a BitRate.
 */
using Emby.Media.Model.Types;

namespace Emby.Media.Common.Extensions
{
    public static class ValueExtensions
    {
        public static BitRate bps(this int rate)
        {
            return new BitRate(rate);
        }
    }
}
