/*
 * Declares the two link kinds, Input and Output, for the graph model.
 */
namespace Emby.Media.Model.GraphModel;

public enum LinkType
{
    Input,
    Output
}
