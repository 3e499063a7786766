/*
 * Declares internal attributes in System.Runtime.CompilerServices that carry nullable-annotation
 * flags, a nullable context flag and a ref-safety rules version. Each one does nothing except
 * store its constructor argument in a public readonly field.
 */
namespace System.Runtime.CompilerServices
{
    [AttributeUsage(AttributeTargets.Class | AttributeTargets.Property | AttributeTargets.Field | AttributeTargets.Event | AttributeTargets.Parameter | AttributeTargets.ReturnValue | AttributeTargets.GenericParameter, Inherited = false)]
    internal sealed class NullableAttribute : Attribute
    {
        public readonly byte[] NullableFlags;

        /// <summary>
        /// A single byte is wrapped in a one-element array, so readers always find the flags as an
        /// array whichever constructor was used.
        /// </summary>
        public NullableAttribute(byte value) => NullableFlags = new[] { value };
        /// <summary>
        /// Stores the array reference as given, so the attribute shares it with the caller.
        /// </summary>
        public NullableAttribute(byte[] value) => NullableFlags = value;
    }

    [AttributeUsage(AttributeTargets.Class | AttributeTargets.Struct | AttributeTargets.Method | AttributeTargets.Interface | AttributeTargets.Delegate, Inherited = false)]
    internal sealed class NullableContextAttribute : Attribute
    {
        public readonly byte Flag;

        public NullableContextAttribute(byte value) => Flag = value;
    }

    [AttributeUsage(AttributeTargets.Module, Inherited = false)]
    internal sealed class RefSafetyRulesAttribute : Attribute
    {
        /// <summary>
        /// Keeps the integer passed to the constructor unchanged.
        /// </summary>
        public readonly int Version;

        public RefSafetyRulesAttribute(int value) => Version = value;
    }
}
