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
		[Newtonsoft.Json.JsonIgnore]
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
	/// An identifier by a key that does not change (a number, a name, a handle): the kinds a link
	/// keeps in its lists; Case is the identifier as the kind it is.
	/// </summary>
	public abstract class ImmutableIdentifier<T> : Identifier<T> where T : IIdeaObject
	{
		[Newtonsoft.Json.JsonIgnore]
		public Identifier<T> Case => this;
	}

	/// <summary>
	/// Item keyed by its number in the other program.
	/// </summary>
	public class IntIdentifier<T> : ImmutableIdentifier<T> where T : IIdeaObject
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
	public class StringIdentifier<T> : ImmutableIdentifier<T> where T : IIdeaObject
	{
		public StringIdentifier(string id)
		{
			Id = id;
		}

		public string Id { get; }

		public override object GetId() => Id;
	}

	/// <summary>
	/// A member as it meets a connection point, keyed by the member's key.
	/// </summary>
	public class ConnectedMemberIdentifier<T> : ImmutableIdentifier<T> where T : IIdeaConnectedMember
	{
		/// <summary>
		/// How the member meets the connection.
		/// </summary>
		public IdeaConnectedMemberType ConnectedMemberType { get; set; } = IdeaConnectedMemberType.DIRECT;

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

		public List<ImmutableIdentifier<IIdeaConnectedMember>> ConnectedMembers { get; } = new List<ImmutableIdentifier<IIdeaConnectedMember>>();

		public List<ImmutableIdentifier<IIdeaPlate>> Plates { get; } = new List<ImmutableIdentifier<IIdeaPlate>>();

		public List<ImmutableIdentifier<IIdeaFoldedPlate>> FoldedPlates { get; } = new List<ImmutableIdentifier<IIdeaFoldedPlate>>();

		public List<ImmutableIdentifier<IIdeaWeld>> Welds { get; } = new List<ImmutableIdentifier<IIdeaWeld>>();

		public List<ImmutableIdentifier<IIdeaBoltGrid>> BoltGrids { get; } = new List<ImmutableIdentifier<IIdeaBoltGrid>>();

		public List<ImmutableIdentifier<IIdeaAnchorGrid>> AnchorGrids { get; } = new List<ImmutableIdentifier<IIdeaAnchorGrid>>();

		public List<ImmutableIdentifier<IIdeaCut>> Cuts { get; } = new List<ImmutableIdentifier<IIdeaCut>>();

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
