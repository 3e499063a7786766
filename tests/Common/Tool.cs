using System.Diagnostics;
using Xunit;

namespace Tests.Common
{
    public static class Tool
    {
        /// <summary>Runs a tool (ffmpeg, ffprobe) for at most a minute and gives its standard output; it must succeed.</summary>
        public static string Run(string tool, string arguments)
        {
            using var process = Process.Start(new ProcessStartInfo(tool, arguments) { RedirectStandardOutput = true, RedirectStandardError = true });
            var output = process.StandardOutput.ReadToEndAsync();
            var error = process.StandardError.ReadToEndAsync();
            Assert.True(process.WaitForExit(60000), tool + " timed out");
            Assert.True(process.ExitCode == 0, tool + " " + arguments + ": " + error.Result);
            return output.Result;
        }
    }
}
