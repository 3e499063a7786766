namespace Emby.Server.MediaEncoding.Configuration.ToneMapping.Software
{
    /// <summary>
    /// The tone mapping curves of software tone mapping (the numbers are the filter's).
    /// </summary>
    public enum SoftwareToneMapAlgorithms
    {
        None = 0,

        Linear = 1,

        Gamma = 2,

        Clip = 3,

        Reinhard = 4,

        Hable = 5,

        Mobius = 6,

        Bt2390 = 7,
    }
}
