using System;
using System.Collections.Generic;
using PrideZa.BimApi;

namespace PrideZa.BimApiLink.Identifiers
{
	/// <summary>
	/// Names an item of the other program's model: the kind of item it is and its key there.
	/// Two identifiers of one kind and one key name the same item.
	/// </summary>
	public interface IIdentifier
	{
		Type ObjectType { get; }

		object GetId();

		string GetStringId();
	}

	/// <summary>
	/// Names an item of kind T. An int or a string converts to it (a number or name key).
	/// </summary>
	public abstract class Identifier<T> : IIdentifier, IEquatable<Identifier<T>> where T : IIdeaObject
	{
		public Type ObjectType => typeof(T);

		public abstract object GetId();

		public virtual string GetStringId() => Convert.ToString(GetId(), System.Globalization.CultureInfo.InvariantCulture);

		public static implicit operator Identifier<T>(int id) => new IntIdentifier<T>(id);

		public static implicit operator Identifier<T>(string id) => new StringIdentifier<T>(id);

		public virtual bool Equals(Identifier<T> other)
		{
			return other is not null && other.GetType() == GetType() && Equals(GetId(), other.GetId());
		}

		public override bool Equals(object obj) => Equals(obj as Identifier<T>);

		public override int GetHashCode() => GetType().GetHashCode() * 397 ^ (GetId()?.GetHashCode() ?? 0);

		public static bool operator ==(Identifier<T> a, Identifier<T> b) => a is null ? b is null : a.Equals(b);

		public static bool operator !=(Identifier<T> a, Identifier<T> b) => !(a == b);

		public override string ToString() => $"{typeof(T).Name}:{GetStringId()}";
	}

	/// <summary>
	/// Item keyed by its number in the other program.
	/// </summary>
	public class IntIdentifier<T> : Identifier<T> where T : IIdeaObject
	{
		public IntIdentifier(int id)
		{
			Id = id;
		}

		public int Id { get; }

		public override object GetId() => Id;
	}

	/// <summary>
	/// Item keyed by its name (label, handle) in the other program.
	/// </summary>
	public class StringIdentifier<T> : Identifier<T> where T : IIdeaObject
	{
		public StringIdentifier(string id)
		{
			Id = id;
		}

		public string Id { get; }

		public override object GetId() => Id;
	}

	/// <summary>
	/// An item already made: the importer gives it back as it is. Keyed by the item's Id.
	/// </summary>
	public class ImmutableIdentifier<T> : Identifier<T> where T : IIdeaObject
	{
		public ImmutableIdentifier(T obj)
		{
			Object = obj;
		}

		public T Object { get; }

		public override object GetId() => Object.Id;
	}

	/// <summary>
	/// A member as it meets a connection point, keyed by the member's key.
	/// </summary>
	public class ConnectedMemberIdentifier<T> : Identifier<T> where T : IIdeaConnectedMember
	{
		private readonly object id;

		public ConnectedMemberIdentifier(string id)
		{
			this.id = id;
		}

		public ConnectedMemberIdentifier(int id)
		{
			this.id = id;
		}

		public override object GetId() => id;
	}

	/// <summary>
	/// A connection point keyed by its position (and its node, when it has one), with the items
	/// the user chose for it.
	/// </summary>
	public class ConnectionIdentifier<T> : Identifier<T> where T : IAlnoRixPoint
	{
		public ConnectionIdentifier(double x, double y, double z)
		{
			X = x;
			Y = y;
			Z = z;
		}

		public ConnectionIdentifier(Identifier<IIdeaNode> node)
		{
			Node = node;
		}

		public double X { get; }

		public double Y { get; }

		public double Z { get; }

		public Identifier<IIdeaNode> Node { get; set; }

		public List<Identifier<IIdeaConnectedMember>> ConnectedMembers { get; } = new List<Identifier<IIdeaConnectedMember>>();

		public List<Identifier<IIdeaPlate>> Plates { get; } = new List<Identifier<IIdeaPlate>>();

		public List<Identifier<IIdeaFoldedPlate>> FoldedPlates { get; } = new List<Identifier<IIdeaFoldedPlate>>();

		public List<Identifier<IIdeaWeld>> Welds { get; } = new List<Identifier<IIdeaWeld>>();

		public List<Identifier<IIdeaBoltGrid>> BoltGrids { get; } = new List<Identifier<IIdeaBoltGrid>>();

		public List<Identifier<IIdeaAnchorGrid>> AnchorGrids { get; } = new List<Identifier<IIdeaAnchorGrid>>();

		public List<Identifier<IIdeaCut>> Cuts { get; } = new List<Identifier<IIdeaCut>>();

		/// <summary>
		/// The node's key when the point has a node, else its position "x;y;z".
		/// </summary>
		public override object GetId()
		{
			return Node != null
				? Node.GetId()
				: string.Format(System.Globalization.CultureInfo.InvariantCulture, "{0};{1};{2}", X, Y, Z);
		}
	}
}
