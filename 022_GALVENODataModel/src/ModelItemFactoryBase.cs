namespace GALVENO.DataModel
{
	/// <summary>
	/// Base of the factories of model items: makes an item and puts it in the container of its
	/// interface in the factory's container storage. A factory without a storage only makes and
	/// numbers the items.
	/// </summary>
	public abstract class ModelItemFactoryBase
	{
		/// <summary>
		/// Storage the items are put in; may be null.
		/// </summary>
		protected IContainerStorage containerStorage;

		protected ModelItemFactoryBase(IContainerStorage containerStorage)
		{
			this.containerStorage = containerStorage;
		}

		/// <summary>
		/// Makes an item of <typeparamref name="TImpl"/> and adds it as <see cref="AddPersistentObj{T}"/>
		/// does; <paramref name="id"/> gets its id.
		/// </summary>
		protected TInterface CreatePersistentObj<TImpl, TInterface>(ref int id)
			where TImpl : TInterface, new()
			where TInterface : class
		{
			TInterface item = new TImpl();
			AddPersistentObj<TInterface>(item, ref id);
			return item;
		}

		/// <summary>
		/// Adds the item to the container of <typeparamref name="T"/> under its next free id and
		/// writes that id to <paramref name="id"/>; without a storage the id is the next after
		/// <paramref name="id"/>.
		/// </summary>
		protected void AddPersistentObj<T>(T item, ref int id)
			where T : class
		{
			if (containerStorage == null)
			{
				id++;
				return;
			}

			id = containerStorage.GetContainer<T>().Add(item);
		}
	}
}
