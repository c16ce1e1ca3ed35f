namespace SyneLin.OpenModel
{
	/// <summary>
	/// Base of every item of the open model.
	/// </summary>
	public abstract class OpenObject
	{
	}

	/// <summary>
	/// An item of the open model that other items point at by its Id.
	/// </summary>
	public abstract class OpenElementId : OpenObject
	{
		/// <summary>
		/// Id of the item, unique among the items of its kind.
		/// </summary>
		public int Id { get; set; }
	}

	/// <summary>
	/// Reference to an item of the open model, written as the name of its type and its Id.
	/// </summary>
	public class ReferenceElement
	{
		public ReferenceElement()
		{
		}

		public ReferenceElement(OpenElementId element)
		{
			TypeName = element.GetType().Name;
			Id = element.Id;
		}

		/// <summary>
		/// Name of the type of the item pointed at (e.g. "Member1D").
		/// </summary>
		public string TypeName { get; set; }

		/// <summary>
		/// Id of the item pointed at.
		/// </summary>
		public int Id { get; set; }
	}
}
