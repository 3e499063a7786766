/*
 * Marks a cable virtual channel table by type alone, adding nothing to its base.
 */
namespace Emby.TV.Dtv.Model.Tables.VirtualChannel
{
    public class CableVirtualChannelTable : VirtualChannelTable
    {
    }
}
