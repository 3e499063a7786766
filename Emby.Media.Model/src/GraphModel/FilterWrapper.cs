/*
 * Holds a single Filter under a Filter property, as one graph entry.
 */
namespace Emby.Media.Model.GraphModel
{
    public class FilterWrapper
    {
        public Filter Filter { get; set; }
    }
}
