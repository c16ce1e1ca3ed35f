using System;

namespace GALVENO.DataModel
{
	/// <summary>
	/// An item of the model, kept in the container of its type under its id.
	/// </summary>
	public interface IModelItem : IComparable
	{
		/// <summary>
		/// Id of the item in its container.
		/// </summary>
		int Id { get; set; }

		/// <summary>
		/// Id of the container that holds the item (the GUID of the item's interface type).
		/// </summary>
		Guid ContainerID { get; }

		string Name { get; set; }

		/// <summary>
		/// Marks the item changed, so the storage writes it.
		/// </summary>
		void Modify();

		/// <summary>
		/// Tells the listeners that any property may have changed.
		/// </summary>
		void NotifyAllChanges();
	}
}
