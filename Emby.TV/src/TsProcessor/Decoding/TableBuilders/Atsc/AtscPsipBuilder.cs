/*
 * Reassembles sections on the ATSC PSIP base PID and hands each complete table to the static
 * builder for its table id: STT, MGT, or terrestrial and cable VCT. Other table ids are ignored,
 * and single sections get no handling here.
 */
using Emby.TV.Dtv.Model.Decoding;
using Emby.TV.Dtv.Model.Packets;
using Emby.TV.Dtv.Model.Sections;
using Emby.TV.Dtv.Model.Tables;
using MediaBrowser.Model.Logging;

namespace Emby.TV.TsProcessor.Decoding.TableBuilders.Atsc
{
  public class AtscPsipBuilder : SectionDemux
  {
    private readonly ILogger logger;

    #region ctor
    public AtscPsipBuilder(DecodingContext decodingContext, ILogger logger)
      : base(TsConstants.AtscPsipPid, decodingContext, decodingContext.Counters.PsipDemuxCounters)
    {
      this.logger = logger;
    }
    #endregion

    public override void AddPacket(TsPacket packet)
    {
      // The ETT builders increment this same counter, so it includes packets from both kinds of
      // builder.
      DecodingContext.Counters.MgtPackets++;

      base.AddPacket(packet);
    }

    protected override void HandleTable(BinaryTable src)
    {
      try
      {
        switch (src.TableId)
        {
          case TableId.STT:
            {
              SystemTimeBuilder.HandleTable(src, DecodingContext);
            }
            break;

          case TableId.MGT:
            {
              MasterGuideBuilder.HandleTable(src, DecodingContext);
            }
            break;

          case TableId.TVCT:
          case TableId.CVCT:
            {
              VirtualChannelBuilder.HandleTable(src, DecodingContext);
            }
            break;
        }
      }
      catch (System.Exception ex)
      {
        // Errors are logged and swallowed, so one malformed table leaves the demux running for
        // later packets.
        logger.ErrorException("AtscPipBuilder", ex);
      }
    }

    protected override void HandleSection(Section section)
    {

    }
  }
}
