/*
 * Turns a concrete block into a plate model for drawing. The block's outline becomes the plate
 * region, its depth the thickness, and its material and name are copied over. Geometry is built
 * once in the constructor and is null when the block has no outline. Of the IModelItem members,
 * only Name works, as a plain property.
 */
using GALVENO.Geometry3D;
using GALVENO.StructModel.Libraries.Material;
using SyneLin.Connections.Model;
using System;
using GALVENO.DataModel;

namespace SyneLin.ConnectionPresenter
{
	public class ConcreteBlockVM : IModelItem
	{
		public IPlate Geometry { get; private set; }
		private IConcreteBlock subject;

		public ConcreteBlockVM(IConcreteBlock subject)
		{
			this.subject = subject;
			this.Geometry = CreateGeometry(subject);
		}

		public IConcreteBlock Subject => subject;

		public static IPlate CreateGeometry( IConcreteBlock block)
		{
			if ( block.Geometry == null)
				return null;

			Plate concreteBlockModel = new Plate();

			Region3D region3D = new Region3D(block.Geometry);
			// Shifts the copied outline by half the depth against the block's local Z axis. For
			// example, a depth of 0.6 moves it by 0.3, placing the region at mid-depth of the
			// block.
			Vector3D axis = block.LCS.AxisZ * -block.Depth / 2.0;
			region3D.Move(axis);
			concreteBlockModel.ResetGeometry(region3D);
			concreteBlockModel.Thickness = block.Depth;
			concreteBlockModel.Material = block.Material;
			concreteBlockModel.Name = block.Name;

			return concreteBlockModel;
		}

		#region IModelItem
		public Guid ContainerID => throw new NotSupportedException();

		public int Id { get => throw new NotSupportedException(); set => throw new NotSupportedException(); }
		public string Name { get; set; }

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
