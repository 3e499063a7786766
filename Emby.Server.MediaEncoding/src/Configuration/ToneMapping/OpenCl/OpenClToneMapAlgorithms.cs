namespace Emby.Server.MediaEncoding.Configuration.ToneMapping.OpenCl
{
    /// <summary>
    /// The tone mapping curves of OpenCL tone mapping (the numbers are the filter's).
    /// </summary>
    public enum OpenClToneMapAlgorithms
    {
        None = 0,

        Linear = 1,

        Gamma = 2,

        Clip = 3,

        Reinhard = 4,

        Hable = 5,

        Mobius = 6,
    }
}
