// Stand-in for the server core: one environment variable that the ffmpeg tools are started with.
namespace MediaBrowser.Controller.MediaEncoding
{
    public class EnvironmentVariableSetting
    {
        public EnvironmentVariableSetting()
        {
        }

        public EnvironmentVariableSetting(string variableName, string value)
        {
            VariableName = variableName;
            Value = value;
        }

        public string VariableName { get; set; }

        public string Value { get; set; }
    }
}
