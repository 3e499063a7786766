/*
 * Flags that widen which properties the editor builder and the option-value collector accept.
 */
namespace Emby.Web.GenericEdit.Factory
{
    public class EditorBuildOptions
    {
        public bool IncludeChildObjects { get; set; }

        public bool IncludeNonBrowsable { get; set; }

        public bool IncludeReadOnly { get; set; }


        public bool IncludeIgnored { get; set; }
    }
}
