/*
 * Holds a list of grid points together with a required local coordinate system, tied to a parent
 * object through the Item base.
 */
namespace PrideZa.BIM.Common
{
	using System;
	using GALVENO.Geometry3D;
	using System.Collections.Generic;

	public class FastenerGrid : Item
	{
		public FastenerGrid(object parent, IMatrix44 lcs, List<Point3D> gridPoints)
			: base(parent)
		{
			this.LCS = lcs ?? throw new ArgumentNullException(nameof(lcs));
			// The list is stored by reference, and a null list is accepted.
			this.GridPoints = gridPoints;
		}

		public List<Point3D> GridPoints { get; protected set; }

		public IMatrix44 LCS { get; protected set; }
	}
}
