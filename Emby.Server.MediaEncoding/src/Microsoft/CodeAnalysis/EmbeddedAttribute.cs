/*
 * Marker attribute, internal, so it is visible only inside this assembly.
 */
namespace Microsoft.CodeAnalysis;

[global::System.Runtime.CompilerServices.CompilerGenerated]
internal sealed class EmbeddedAttribute : global::System.Attribute { }
