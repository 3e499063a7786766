// Stand-in for the server core: how to start a process.
namespace MediaBrowser.Model.Diagnostics
{
    public class ProcessOptions
    {
        public string FileName { get; set; }
        public string Arguments { get; set; }
        public bool CreateNoWindow { get; set; }
        public bool UseShellExecute { get; set; }
        public bool IsHidden { get; set; }
        public bool ErrorDialog { get; set; }
        public bool EnableRaisingEvents { get; set; }
        public bool RedirectStandardOutput { get; set; }
        public bool RedirectStandardError { get; set; }
        public bool RedirectStandardInput { get; set; }
    }
}
