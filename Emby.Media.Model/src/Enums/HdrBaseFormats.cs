/*
 * HDR base formats with short display Descriptions. The numbers skip 5 and 7 to 12, so BluRay is 6
 * and DV is 13.
 */
using System.ComponentModel;

namespace Emby.Media.Model.Enums
{
    public enum HdrBaseFormats
    {
        [Description("")]
        None = 0,

        [Description("SDR")]
        Sdr = 1,

        [Description("HDR 10")]
        Hdr10 = 2,

        [Description("HDR 10+")]
        Hdr10Plus = 3,

        [Description("HLG")]
        HyperLogGamma = 4,

        [Description("Blu-Ray")]
        BluRay = 6,

        [Description("DV")]
        DV = 13
    }
}
