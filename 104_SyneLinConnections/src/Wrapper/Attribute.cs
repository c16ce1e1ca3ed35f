namespace SyneLin.Connections.Model
{
	/// <summary>
	/// A value of an operation's data kept as an attribute (a length, a number, a text ...).
	/// </summary>
	public abstract class Attribute
	{
	}

	/// <summary>
	/// An attribute holding one value of the given type.
	/// </summary>
	public class Attribute<T> : Attribute
	{
		public Attribute()
		{
		}

		public Attribute(T value)
		{
			Value = value;
		}

		public T Value { get; set; }
	}

	/// <summary>
	/// A text attribute (a material's name ...).
	/// </summary>
	public class AttributeString : Attribute<string>
	{
		public AttributeString()
		{
		}

		public AttributeString(string value) : base(value)
		{
		}
	}
}
