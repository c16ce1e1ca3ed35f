/*
 * Holds plane stress results. Tensor carries two normal components and one shear component, can be
 * rotated, and adds or subtracts component by component, always returning new instances.
 * FatigueStress pairs an Up and a Down tensor, FatigueStressPlate keys those pairs by integer in a
 * dictionary that starts empty, and FatigueSectionLine collects polylines, each tagged with an
 * integer.
 */
using GALVENO.Geometry3D;
using System;
using System.Collections.Generic;

namespace PrideZa.ConnectionBasicTypes.Results
{
	public class Tensor
	{
		public double SigmaX { get; set; }

		public double SigmaY { get; set; }

		public double TauXY { get; set; }

		public Tensor(double sigmax, double sigmay, double tauxy)
		{
			SigmaX = sigmax;
			SigmaY = sigmay;
			TauXY = tauxy;
		}

		public Tensor()
		{
			SigmaX = 0.0;
			SigmaY = 0.0;
			TauXY = 0.0;
		}

		/// <summary>
		/// Rotates the stress state by theta in radians. Example: pure shear (0, 0, 1) at theta =
		/// π/4 gives cos = sin ≈ 0.707, so sigmaX = 1, sigmaY = -1 and tauXY = 0.
		/// </summary>
		public Tensor Transformation(double theta)
		{
			double cos = Math.Cos(theta);
			double sin = Math.Sin(theta);
			double cos2 = cos * cos;
			double sin2 = sin * sin;
			double sigmaX = SigmaX * cos2 + SigmaY * sin2 + TauXY * 2.0 * sin * cos;
			double sigmaY = SigmaX * sin2 + SigmaY * cos2 - TauXY * 2.0 * sin * cos;
			double tauXY = -1.0 * SigmaX * sin * cos + SigmaY * sin * cos + TauXY * (cos2 - sin2);
			return new Tensor(sigmaX, sigmaY, tauXY);
		}

		public static Tensor operator +(Tensor tensor1, Tensor tensor2)
		{
			return new Tensor(tensor1.SigmaX + tensor2.SigmaX, tensor1.SigmaY + tensor2.SigmaY, tensor1.TauXY + tensor2.TauXY);
		}

		public static Tensor operator -(Tensor tensor1, Tensor tensor2)
		{
			return new Tensor(tensor1.SigmaX - tensor2.SigmaX, tensor1.SigmaY - tensor2.SigmaY, tensor1.TauXY - tensor2.TauXY);
		}
	}

	public class FatigueStress
	{
		public Tensor Up { get; set; }

		public Tensor Down { get; set; }
	}

	public class FatigueStressPlate
	{
		public IDictionary<int, FatigueStress> FatigueStressNode { get; set; }

		public FatigueStressPlate()
		{
			FatigueStressNode = new Dictionary<int, FatigueStress>();
		}
	}

	public class FatigueSectionLine
	{
		public string StructuralName { get; set; }

		public IList<Tuple<int, IPolyLine3D>> SectionLines { get; set; }

		public bool PositiveSide { get; set; }

        public int ReferencedUID { get; set; }

        /// <summary>
        /// Seeds the list with one entry pairing referencedUID with the given polyline; the
        /// parameterless constructor leaves the list empty and ReferencedUID at 0.
        /// </summary>
        public FatigueSectionLine(int referencedUID, IPolyLine3D sectionLine)
		{
            ReferencedUID = referencedUID;
            SectionLines = new List<Tuple<int, IPolyLine3D>>();
            SectionLines.Add(new Tuple<int, IPolyLine3D>(referencedUID, sectionLine));
		}

		public FatigueSectionLine()
		{
			SectionLines = new List<Tuple<int, IPolyLine3D>>();
        }
	}
}
