using System.Collections.Generic;
using GALVENO.Common;
using GALVENO.Geometry3D;
using SyneLin.Connections.Model;

namespace SyneLin.Connections.Commands
{
	/// <summary>
	/// The fillet zone of a plate of a rolled member: the box, in the member's local system, around
	/// the plate and the fillet plates next to it. A weld whose ends lie in the box is a weld in the
	/// fillet zone of the plate.
	/// </summary>
	internal sealed class WeldInfo
	{
		public WeldInfo(IMatrix44 lcs, IPlate plate, IList<IPlate> platesBelow, IList<IPlate> platesAbove)
		{
			LCS = lcs;
			Plate = plate;
			Bounds = new BoundingBox3D();
			AddPlate(plate);
			foreach (IPlate below in platesBelow)
			{
				AddPlate(below);
			}
			foreach (IPlate above in platesAbove)
			{
				AddPlate(above);
			}
		}

		/// <summary>The member's local system the box is in.</summary>
		public IMatrix44 LCS { get; }

		public IPlate Plate { get; }

		/// <summary>The box around the plate and its fillet plates, in LCS.</summary>
		public BoundingBox3D Bounds { get; }

		private void AddPlate(IPlate plate)
		{
			foreach (ISegment3D segment in plate.Geometry.Outline.Segments)
			{
				Bounds.Add(LCS.TransformToLCS(segment.StartPoint).ToMediaPoint());
				Bounds.Add(LCS.TransformToLCS(segment.EndPoint).ToMediaPoint());
			}
		}
	}
}
