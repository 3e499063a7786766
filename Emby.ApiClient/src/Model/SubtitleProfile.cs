namespace Emby.ApiClient.Model
{
    /// <summary>
    /// A subtitle format the player takes, and how it is delivered.
    /// </summary>
    public class SubtitleProfile
    {
        public string Format { get; set; }

        public SubtitleDeliveryMethod Method { get; set; }
    }
}
