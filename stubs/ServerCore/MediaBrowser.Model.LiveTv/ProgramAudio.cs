// Stand-in for the server core: the audio of a guide program.
namespace MediaBrowser.Model.LiveTv
{
    public enum ProgramAudio
    {
        Mono,
        Stereo,
        Dolby,
        DolbyDigital,
        Thx,
        Atmos
    }
}
