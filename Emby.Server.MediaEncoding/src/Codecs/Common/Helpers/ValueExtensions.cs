/*
 * Builds BitRate values from int and double literals, such as 64.kbps() or 1.6.Mbps(). The methods
 * delegate to the BitRate constructor or its Fromkbps and FromMbps factories.
 */
using Emby.Server.MediaEncoding.Codecs.Common.Types;

namespace Emby.Server.MediaEncoding.Codecs.Common.Helpers
{
    public static class ValueExtensions
    {
        public static BitRate bps(this int rate)
        {
            return new BitRate(rate);
        }

        public static BitRate kbps(this int rate)
        {
            return BitRate.Fromkbps(rate);
        }

        public static BitRate Mbps(this int rate)
        {
            return BitRate.FromMbps(rate);
        }

        /// <summary>
        /// The int cast drops the fraction, so 2.9.bps() gives 2 bps.
        /// </summary>
        public static BitRate bps(this double rate)
        {
            return new BitRate((int)rate);
        }

        public static BitRate kbps(this double rate)
        {
            return BitRate.Fromkbps(rate);
        }

        public static BitRate Mbps(this double rate)
        {
            return BitRate.FromMbps(rate);
        }

        private static BitRate[] Sample(BitRate inputRate)
        {
            if ((inputRate < 128.kbps()) || (inputRate > 5.Mbps()))
            {
                return null;
            }

            BitRate[] resultSet = { 2400.bps(), 64.kbps(), 1.6.Mbps() };
            return resultSet;
        }
    }
}
