/*
 * Event arguments that carry one transport stream PID, TsPid.
 */
using System;

namespace Emby.TV.TsProcessor.Decoding.EventArgs
{
  public class TransportStreamEventArgs : System.EventArgs
  {
    public TransportStreamEventArgs() { }
    public ushort TsPid { get; set; }
  }
}
