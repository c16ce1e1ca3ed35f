using System;

namespace CSInfrastructure
{
    /// <summary>
    /// An enum value that may also hold a text that matches none of the enum's members (for
    /// example a value written by a newer program). Such a value reads as int.MaxValue when cast
    /// to int; its text is kept and read back by the cast to string.
    /// </summary>
    public sealed class FlexibleEnum<T> : IEquatable<FlexibleEnum<T>> where T : struct, Enum
    {
        private readonly T? value;
        private readonly string text;

        public FlexibleEnum(T value)
        {
            this.value = value;
            this.text = value.ToString();
        }

        /// <summary>
        /// Reads the text as a member of T (case-insensitive); a text that names no member is kept
        /// as an unknown value.
        /// </summary>
        public FlexibleEnum(string text)
        {
            this.text = text;
            if (!string.IsNullOrWhiteSpace(text) && Enum.TryParse(text.Trim(), true, out T parsed) &&
                Enum.IsDefined(typeof(T), parsed))
            {
                this.value = parsed;
            }
        }

        /// <summary>True when the value is a member of T.</summary>
        public bool IsKnown => this.value.HasValue;

        public static explicit operator int(FlexibleEnum<T> flexible)
        {
            return flexible.value.HasValue ? Convert.ToInt32(flexible.value.Value) : int.MaxValue;
        }

        public static explicit operator string(FlexibleEnum<T> flexible)
        {
            return flexible?.text;
        }

        public static explicit operator T(FlexibleEnum<T> flexible)
        {
            if (!flexible.value.HasValue)
            {
                throw new InvalidCastException($"'{flexible.text}' is not a value of {typeof(T).Name}");
            }

            return flexible.value.Value;
        }

        public static implicit operator FlexibleEnum<T>(T value)
        {
            return new FlexibleEnum<T>(value);
        }

        public bool Equals(FlexibleEnum<T> other)
        {
            if (other is null)
            {
                return false;
            }

            return this.value.HasValue
                ? other.value.HasValue && this.value.Value.Equals(other.value.Value)
                : !other.value.HasValue && string.Equals(this.text, other.text, StringComparison.OrdinalIgnoreCase);
        }

        public override bool Equals(object obj) => this.Equals(obj as FlexibleEnum<T>);

        public override int GetHashCode() => this.value.HasValue ? this.value.Value.GetHashCode() : (this.text ?? string.Empty).ToLowerInvariant().GetHashCode();

        public override string ToString() => this.text;
    }
}
