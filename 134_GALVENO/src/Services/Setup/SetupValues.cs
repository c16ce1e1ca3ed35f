using System;
using System.Collections.Generic;

namespace GALVENO.Services.Setup
{
    /// <summary>
    /// A setup value made of two values (a check flag and its value, the values of two design
    /// situations ...). The fields are read as value1, value2 and the properties as Value1, Value2.
    /// </summary>
    [Serializable]
    public class Setup2Values<T1, T2>
    {
        public T1 value1;
        public T2 value2;

        public Setup2Values() { }

        public Setup2Values(T1 value1, T2 value2)
        {
            this.value1 = value1;
            this.value2 = value2;
        }

        public T1 Value1 { get { return value1; } set { value1 = value; } }
        public T2 Value2 { get { return value2; } set { value2 = value; } }

        public override bool Equals(object obj)
        {
            var other = obj as Setup2Values<T1, T2>;
            return other != null
                && EqualityComparer<T1>.Default.Equals(value1, other.value1)
                && EqualityComparer<T2>.Default.Equals(value2, other.value2);
        }

        public override int GetHashCode()
        {
            return (value1?.GetHashCode() ?? 0) ^ ((value2?.GetHashCode() ?? 0) * 31);
        }

        public override string ToString()
        {
            return $"{value1}; {value2}";
        }
    }

    /// <summary>
    /// A setup value made of three values.
    /// </summary>
    [Serializable]
    public class Setup3Values<T1, T2, T3>
    {
        public T1 value1;
        public T2 value2;
        public T3 value3;

        public Setup3Values() { }

        public Setup3Values(T1 value1, T2 value2, T3 value3)
        {
            this.value1 = value1;
            this.value2 = value2;
            this.value3 = value3;
        }

        public T1 Value1 { get { return value1; } set { value1 = value; } }
        public T2 Value2 { get { return value2; } set { value2 = value; } }
        public T3 Value3 { get { return value3; } set { value3 = value; } }

        public override bool Equals(object obj)
        {
            var other = obj as Setup3Values<T1, T2, T3>;
            return other != null
                && EqualityComparer<T1>.Default.Equals(value1, other.value1)
                && EqualityComparer<T2>.Default.Equals(value2, other.value2)
                && EqualityComparer<T3>.Default.Equals(value3, other.value3);
        }

        public override int GetHashCode()
        {
            return (value1?.GetHashCode() ?? 0) ^ ((value2?.GetHashCode() ?? 0) * 31) ^ ((value3?.GetHashCode() ?? 0) * 961);
        }

        public override string ToString()
        {
            return $"{value1}; {value2}; {value3}";
        }
    }

    /// <summary>
    /// A setup value made of four values.
    /// </summary>
    [Serializable]
    public class Setup4Values<T1, T2, T3, T4>
    {
        public T1 value1;
        public T2 value2;
        public T3 value3;
        public T4 value4;

        public Setup4Values() { }

        public Setup4Values(T1 value1, T2 value2, T3 value3, T4 value4)
        {
            this.value1 = value1;
            this.value2 = value2;
            this.value3 = value3;
            this.value4 = value4;
        }

        public T1 Value1 { get { return value1; } set { value1 = value; } }
        public T2 Value2 { get { return value2; } set { value2 = value; } }
        public T3 Value3 { get { return value3; } set { value3 = value; } }
        public T4 Value4 { get { return value4; } set { value4 = value; } }

        public override bool Equals(object obj)
        {
            var other = obj as Setup4Values<T1, T2, T3, T4>;
            return other != null
                && EqualityComparer<T1>.Default.Equals(value1, other.value1)
                && EqualityComparer<T2>.Default.Equals(value2, other.value2)
                && EqualityComparer<T3>.Default.Equals(value3, other.value3)
                && EqualityComparer<T4>.Default.Equals(value4, other.value4);
        }

        public override int GetHashCode()
        {
            return (value1?.GetHashCode() ?? 0) ^ ((value2?.GetHashCode() ?? 0) * 31) ^ ((value3?.GetHashCode() ?? 0) * 961) ^ ((value4?.GetHashCode() ?? 0) * 29791);
        }

        public override string ToString()
        {
            return $"{value1}; {value2}; {value3}; {value4}";
        }
    }

    /// <summary>
    /// A setup value made of five values (the older form of the crack width tables keeps its five
    /// limits in one).
    /// </summary>
    [Serializable]
    public class Setup5Values<T1, T2, T3, T4, T5>
    {
        public T1 value1;
        public T2 value2;
        public T3 value3;
        public T4 value4;
        public T5 value5;

        public Setup5Values() { }

        public Setup5Values(T1 value1, T2 value2, T3 value3, T4 value4, T5 value5)
        {
            this.value1 = value1;
            this.value2 = value2;
            this.value3 = value3;
            this.value4 = value4;
            this.value5 = value5;
        }

        public T1 Value1 { get { return value1; } set { value1 = value; } }
        public T2 Value2 { get { return value2; } set { value2 = value; } }
        public T3 Value3 { get { return value3; } set { value3 = value; } }
        public T4 Value4 { get { return value4; } set { value4 = value; } }
        public T5 Value5 { get { return value5; } set { value5 = value; } }

        public override bool Equals(object obj)
        {
            var other = obj as Setup5Values<T1, T2, T3, T4, T5>;
            return other != null
                && EqualityComparer<T1>.Default.Equals(value1, other.value1)
                && EqualityComparer<T2>.Default.Equals(value2, other.value2)
                && EqualityComparer<T3>.Default.Equals(value3, other.value3)
                && EqualityComparer<T4>.Default.Equals(value4, other.value4)
                && EqualityComparer<T5>.Default.Equals(value5, other.value5);
        }

        public override int GetHashCode()
        {
            return (value1?.GetHashCode() ?? 0) ^ ((value2?.GetHashCode() ?? 0) * 31) ^ ((value3?.GetHashCode() ?? 0) * 961) ^ ((value4?.GetHashCode() ?? 0) * 29791) ^ ((value5?.GetHashCode() ?? 0) * 923521);
        }

        public override string ToString()
        {
            return $"{value1}; {value2}; {value3}; {value4}; {value5}";
        }
    }
}
