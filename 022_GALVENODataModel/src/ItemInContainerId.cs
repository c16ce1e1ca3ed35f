/*
 * Identifies a stored item by its container's Guid and its Id inside that container, with -1
 * meaning no Id.
 */
using System;
using Perst;

namespace GALVENO.DataModel
{
	public class ItemInContainerId : Perst.Persistent
	{
		public int Id;
		public Guid ContainerType;

		public ItemInContainerId()
		{
			Id = -1;
			ContainerType = Guid.Empty;
		}

		public ItemInContainerId(Guid containerType, int id = -1)
		{
			this.ContainerType = containerType;
			this.Id = id;
		}

		public ItemInContainerId(ItemInContainerId src)
		{
			this.ContainerType = src.ContainerType;
			this.Id = src.Id;
		}

		public ItemInContainerId(IModelItem item)
		{
			// For a null item the fields keep their defaults, Id 0 and Guid.Empty, not -1.
			if (item != null)
			{
				ContainerType = item.ContainerID;
				Id = item.Id;
			}
		}

	}
}
