/*
 * Holds one default nullability flag for the marked class, struct, interface, method or delegate.
 * A NullableAttribute on an inner element overrides it.
 */
namespace System.Runtime.CompilerServices
{
    [CompilerGenerated]
    [AttributeUsage(AttributeTargets.Class |
    AttributeTargets.Delegate |
    AttributeTargets.Interface |
    AttributeTargets.Method |
    AttributeTargets.Struct,
    AllowMultiple = false,
    Inherited = false)]
    internal sealed class NullableContextAttribute : Attribute
    {
        public readonly byte Flag;

        public NullableContextAttribute(byte flag) => this.Flag = flag;
    }
}
