/*
 * Base wrapper that forwards ContainerID, Id, Name and CompareTo to the wrapped item. The Id and
 * Name setters discard their values, and Modify and NotifyAllChanges throw NotSupportedException.
 */
using GALVENO.DataModel;
using System;

namespace SyneLin.ConnectionPresenter
{
	public abstract class ModelItemVM : IModelItem
	{
		private readonly IModelItem item;

		protected ModelItemVM( IModelItem item)
		{
			this.item = item;
		}

		public Guid ContainerID => item.ContainerID;

		public int Id
		{
			get => item.Id;
			set { }
		}

		public string Name
		{
			get => item.Name;
			set { }
		}

		public int CompareTo(object obj)
		{
			return item.CompareTo(obj);
		}

		public void Modify()
		{
			throw new NotSupportedException();
		}

		public void NotifyAllChanges()
		{
			throw new NotSupportedException();
		}
	}
}
