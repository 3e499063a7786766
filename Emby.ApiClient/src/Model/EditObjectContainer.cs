namespace Emby.ApiClient.Model
{
    /// <summary>
    /// An options object as the server's generic editor sends it (GET /Encoding/FfmpegOptions):
    /// the current values, the defaults, and the type name.
    /// </summary>
    public class EditObjectContainer
    {
        public object Object { get; set; }

        public object DefaultObject { get; set; }

        public string TypeName { get; set; }
    }
}
