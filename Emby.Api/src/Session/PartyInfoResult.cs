/*
 * Wraps one PartyInfo in a result object with a settable property.
 */
using MediaBrowser.Model.Session;

namespace Emby.Api.Session
{
    public class PartyInfoResult
    {
        public PartyInfo PartyInfo { get; set; }
    }
}
