/*
 * Stores, once per module, the version number of the language's ref safety rules that the module's
 * code follows.
 */
namespace System.Runtime.CompilerServices
{
    [CompilerGenerated]
    [AttributeUsage(AttributeTargets.Module,
  AllowMultiple = false,
  Inherited = false)]
    internal sealed class RefSafetyRulesAttribute : Attribute
    {
        public readonly int Version;

        public RefSafetyRulesAttribute(int version) => this.Version = version;
    }
}
