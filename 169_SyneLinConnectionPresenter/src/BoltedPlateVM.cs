/*
 * Pairs one plate with the fastener grids on it so the pair can pass as an IModelItem. Only the
 * two properties hold data; each IModelItem member throws NotSupportedException, so callers must
 * not read Id, Name or ContainerID, compare, modify or notify it.
 */
using System;
using GALVENO.DataModel;
using System.Collections.Generic;

namespace SyneLin.ConnectionPresenter
{
	public class BoltedPlateVM : IModelItem
	{
		public List<SyneLin.Connections.Model.IFastenerGrid> Fasteners { get; set; }
		public SyneLin.Connections.Model.IPlate BoltedPlate { get; set; }

		/// <summary>
		/// The list is kept by reference, so later edits to the caller's list show through
		/// Fasteners.
		/// </summary>
		public BoltedPlateVM(SyneLin.Connections.Model.IPlate plate, List<SyneLin.Connections.Model.IFastenerGrid> fasteners)
		{
			this.Fasteners = fasteners;
			this.BoltedPlate = plate;
		}
		#region IModelItem
		public Guid ContainerID => throw new NotSupportedException();

		public int Id { get => throw new NotSupportedException(); set => throw new NotSupportedException(); }
		public string Name { get => throw new NotSupportedException(); set => throw new NotSupportedException(); }

		public void Modify()
		{
			throw new NotSupportedException();
		}

		public void NotifyAllChanges()
		{
			throw new NotSupportedException();
		}

		public int CompareTo(object obj)
		{
			throw new NotSupportedException();
		}

		#endregion IModelItem

	}
}
