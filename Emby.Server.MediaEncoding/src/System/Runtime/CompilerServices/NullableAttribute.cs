/*
 * Records nullability annotations as bytes, either one flag for a whole type or one flag per type
 * in a nested signature. It is declared locally as an internal type.
 */
namespace System.Runtime.CompilerServices
{
    [CompilerGenerated]
    [AttributeUsage(AttributeTargets.Class |
        AttributeTargets.Event |
        AttributeTargets.Field |
        AttributeTargets.Parameter |
        AttributeTargets.Property |
        AttributeTargets.ReturnValue |
        AttributeTargets.GenericParameter,
        AllowMultiple = false,
        Inherited = false)]
    internal sealed class NullableAttribute : Attribute
    {
        public readonly byte[] NullableFlags;

        /// <summary>
        /// A single flag is wrapped in a one-element array, so both constructors leave
        /// NullableFlags in the same shape.
        /// </summary>
        public NullableAttribute(byte flag) => this.NullableFlags = new byte[] { flag };

        public NullableAttribute(byte[] flags) => this.NullableFlags = flags;
    }
}
