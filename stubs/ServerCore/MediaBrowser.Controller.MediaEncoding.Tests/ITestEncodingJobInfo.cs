// Stand-in for the server core: an encoding job of a transcoding test, which reports its progress.
using System;
using MediaBrowser.Model.ProcessRun.Metrics;

namespace MediaBrowser.Controller.MediaEncoding.Tests
{
    public interface ITestEncodingJobInfo
    {
        void ReportTranscodingProgress(TimeSpan? transcodingStartPosition, TimeSpan? transcodingPosition, float framerate, double? percentComplete, long bytesTranscoded, int? bitRate, ProcessStatistics processStatistics, int? currentThrottle);
    }
}
