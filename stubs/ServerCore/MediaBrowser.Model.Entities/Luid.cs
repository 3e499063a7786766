// Stand-in for the server core: a locally unique identifier (shown by grid columns as a short id).
namespace MediaBrowser.Model.Entities
{
    public readonly struct Luid : global::System.IEquatable<Luid>
    {
        public Luid(long value)
        {
            Value = value;
        }

        public long Value { get; }

        public bool Equals(Luid other) => Value == other.Value;

        public override bool Equals(object obj) => obj is Luid other && Equals(other);

        public override int GetHashCode() => Value.GetHashCode();

        public override string ToString() => Value.ToString(global::System.Globalization.CultureInfo.InvariantCulture);
    }
}
