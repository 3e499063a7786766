// Stand-in for the server core: a scheduled recording as the API sends it.
namespace MediaBrowser.Model.LiveTv
{
    public class TimerInfoDto
    {
        public string Id { get; set; }
        public string Name { get; set; }
        public string ProgramId { get; set; }
    }
}
