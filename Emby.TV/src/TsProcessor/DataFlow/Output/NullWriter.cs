/*
 * Output that discards every packet group and only counts its packets, giving a pipeline a sink
 * that writes nowhere.
 */
using System.Threading.Tasks;
using MediaBrowser.Model.Logging;
using MediaBrowser.Model.System;
using Emby.TV.Dtv.Model.Decoding;
using Emby.TV.Dtv.Model.Packets;

namespace Emby.TV.TsProcessor.DataFlow.Output
{
    public class NullWriter: BaseOutputBlock, IOutputBlock
    {
        public NullWriter(DecodingContext decodingContext, IServiceRoot serviceRoot, ILogger logger) 
            : base(decodingContext, serviceRoot, logger)
        {
            
        }

        public bool IsOpen { get; private set; }
        
        public long PacketCount { get; private set; }
        public void CloseOutput()
        {
            IsOpen = false;
        }

        public void OpenOutput()
        {
            IsOpen = true;
        }
        
        public void ProcessPacket(TsPacket tsPacket)
        {
            PacketCount++;
        }
        
        /// <summary>
        /// Counts each packet through ProcessPacket whether or not the output is open; IsOpen only
        /// records the OpenOutput and CloseOutput calls.
        /// </summary>
        protected override Task ProcessItemCore(TsPacketGroup packetGroup)
        {
            for (int i = 0; i < packetGroup.Count; i++)
            {
                var tsPacket = packetGroup[i];
                ProcessPacket(tsPacket);
            }
            
            return Task.CompletedTask;
        }
    }
}
