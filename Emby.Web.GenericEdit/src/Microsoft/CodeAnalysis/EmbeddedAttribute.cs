/*
 * An empty internal marker attribute with no members or usage restrictions.
 */
namespace Microsoft.CodeAnalysis
{
	internal sealed class EmbeddedAttribute : System.Attribute
	{
	}
}
