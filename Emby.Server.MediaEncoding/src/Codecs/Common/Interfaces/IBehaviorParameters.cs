namespace Emby.Server.MediaEncoding.Codecs.Common.Interfaces
{
    /// <summary>
    /// Extra input of a decoder behaviour's state calculation; null where there is none.
    /// </summary>
    public interface IBehaviorParameters
    {
    }
}
