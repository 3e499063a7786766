/*
 * Link type used in the Inputs lists of filters and graphs.
 */
namespace Emby.Media.Model.GraphModel
{
    public class InputLink : LinkBase
    {
        public override LinkType LinkType { get; }
    }
}
