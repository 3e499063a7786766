/*
 * Link type used in Outputs lists; its LinkType is always LinkType.Output.
 */
namespace Emby.Media.Model.GraphModel
{
    public class OutputLink : LinkBase
    {
        public override LinkType LinkType { get; } = LinkType.Output;
    }
}
