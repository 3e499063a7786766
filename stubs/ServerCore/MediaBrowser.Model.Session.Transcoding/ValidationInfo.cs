// Stand-in for the server core: one entry of a transcoding log.
namespace MediaBrowser.Model.Session.Transcoding
{
    public class ValidationInfo
    {
        public ValidationInfo(ValidationLevels level, string message)
        {
            Level = level;
            Message = message;
        }

        public ValidationLevels Level { get; }

        public string Message { get; }

        public override string ToString() => Message;
    }
}
