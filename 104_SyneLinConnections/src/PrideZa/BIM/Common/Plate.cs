/*
 * Describes a plate as a contour of points with a thickness, placed in a required local coordinate
 * system.
 */
namespace PrideZa.BIM.Common
{
	using System;
	using System.Collections.Generic;
	using GALVENO.Geometry3D;

	public class Plate : Item
	{
		public Plate(object parent, IMatrix44 lcs, List<IPoint3D> points, double thickness)
			: base(parent)
		{
			this.LCS = lcs ?? throw new ArgumentNullException(nameof(lcs));
			// The point list is kept by reference rather than copied.
			this.Contour = points;
			this.Thickness = thickness;
		}

		public List<IPoint3D> Contour { get; protected set; }

		public IMatrix44 LCS { get; protected set; }

		public double Thickness { get; protected set; }
	}
}
