/*
 * Abstract base that gives data types value equality. Subclasses supply Equals(DataType) and
 * GetHashCode, and the object overload and the == and != operators all route to that typed Equals.
 */
using System;

namespace PrideZa.PropertyGrid.Common
{
  public abstract class DataType : IEquatable<DataType>
  {
    public abstract override int GetHashCode();

    public abstract bool Equals(DataType other);

    public override bool Equals(object obj)
    {
      if (obj is not DataType other)
      {
        return false;
      }

      return Equals(other);
    }

    public static bool operator ==(DataType left, DataType right)
    {
      if (ReferenceEquals(left, right))
      {
        return true;
      }

      // Two nulls or the same reference are equal, and a single null is unequal before Equals
      // runs, so subclass Equals is never called with a null argument from here.
      if (left is null || right is null)
      {
        return false;
      }

      return left.Equals(right);
    }

    public static bool operator !=(DataType left, DataType right)
    {
      return !(left == right);
    }
  }
}
