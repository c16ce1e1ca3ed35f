/*
 * Identifies a group by an Id and an optional chain of parents, with Tag as an opaque attachment.
 * Equality compares Id and, through ==, the whole parent chain. NoGroup is a shared sentinel with
 * an empty Id, built by the private constructor because the public one rejects empty ids.
 */
using PrideZa.PropertyGrid.Utils;
using System;
using System.Text;

namespace PrideZa.PropertyGrid.Common
{
  public sealed class Group : IEquatable<Group>
  {
    public static readonly Group NoGroup = new();

    private Group()
    {
      Id = string.Empty;
    }

    public Group(string id, Group parent = null, object tag = null)
    {
      Ensure.NotEmpty(id, nameof(id));

      Id = id;
      Parent = parent;
      Tag = tag;
    }

    public string Id { get; }

    public object Tag { get; }

    public Group Parent { get; }

    public override string ToString()
    {
      // The sentinel is checked by reference so that it prints its name rather than an empty Id.
      if (ReferenceEquals(this, NoGroup))
      {
        return nameof(NoGroup);
      }

      StringBuilder stringBuilder = new();

      stringBuilder.Append(Id);

      // Parents nest recursively, e.g. Id "b" under parent "a" prints "b, Parent {a}".
      if (Parent != null)
      {
        stringBuilder.Append(", Parent {");
        stringBuilder.Append(Parent.ToString());
        stringBuilder.Append('}');
      }

      return stringBuilder.ToString();
    }

    public override bool Equals(object obj) => Equals(obj as Group);

    public bool Equals(Group other)
    {
      if (other is null)
      {
        return false;
      }

      if (ReferenceEquals(this, other))
      {
        return true;
      }

      // Tag is left out of equality and hashing. Parent == other.Parent recurses up both chains,
      // so the same Id under different parents compares unequal.
      return this.Id == other.Id && Parent == other.Parent;
    }

    public override int GetHashCode() => HashCode.Combine(Id, Parent);

    public static bool operator ==(Group a, Group b)
    {
      if (a is null)
      {
        return b is null;
      }

      return a.Equals(b);
    }

    public static bool operator !=(Group a, Group b)
    {
      return !(a == b);
    }
  }
}
