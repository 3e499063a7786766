// Stand-in for the server core: CPU figures of a running process, as reported with a transcoding session.
namespace MediaBrowser.Model.ProcessRun.Metrics
{
    public class ProcessStatistics
    {
        public double CurrentCpu { get; set; }

        public double AverageCpu { get; set; }
    }
}
