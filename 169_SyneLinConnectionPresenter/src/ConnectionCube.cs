using GALVENO.DataModel;
using GALVENO.Geometry3D;
using GALVENO.StructModel.Structure;
using System;

namespace SyneLin.ConnectionPresenter
{
	/// <summary>
	/// Draw-only wrapper around a connection point. Only Id is supported, and it reads the point's
	/// Id, so ConnectionPoint must be set before Id is read.
	/// </summary>
	public class ConnectionCube : IModelItem
	{
		public IConnectionPoint ConnectionPoint { get; set; }

		/// <summary>
		/// If true, x4 cheaper render is used. This is important for large volume query/tests
		/// </summary>
		public bool Hollow { get; set; }

		/// <summary>
		/// The group name is presented in the brackets next to the cube name
		/// </summary>
		public string ConnectionGroupName { get; set; }

		#region IModelItem
		/// <summary>
		/// Identity and change tracking stay with the wrapped connection point.
		/// </summary>
		public Guid ContainerID => throw new NotSupportedException();

		public int Id { get => ((IModelItem)ConnectionPoint).Id; set => throw new NotSupportedException(); }

		public string Name { get => throw new NotSupportedException(); set => throw new NotSupportedException(); }

		public int CompareTo(object obj)
		{
			throw new NotSupportedException();
		}

		public void Modify()
		{
			throw new NotSupportedException();
		}

		public void NotifyAllChanges()
		{
			throw new NotSupportedException();
		}

		#endregion IModelItem
	}
}
