// Stand-in for the server core: the common fields of the user list requests.
namespace MediaBrowser.Controller.Api
{
    public class BaseUserRequest
    {
        public bool? IsHidden { get; set; }
        public bool? IsDisabled { get; set; }
        public int? StartIndex { get; set; }
        public int? Limit { get; set; }
    }
}
