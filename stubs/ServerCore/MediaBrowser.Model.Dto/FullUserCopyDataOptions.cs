// Stand-in for the server core: what can be copied from one user to others.
using System;

namespace MediaBrowser.Model.Dto
{
    public class FullUserCopyDataOptions
    {
        public NameIdPair[] CopyOptions { get; set; } = Array.Empty<NameIdPair>();
    }
}
