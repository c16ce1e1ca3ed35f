using System;
using System.Collections.Generic;
using AnalysisModel;
using GALVENO.Geometry2D;
using GALVENO.Geometry3D;
using GALVENO.K2Solver;
using GALVENO.StructModel.Libraries.Material;
using GALVENO.StructModel.Libraries.Material.ECEN;
using Xunit;

namespace Tests.AnalysisModelCreator
{
	/// <summary>
	/// The section solver of 030 (GALVENO.K2Solver.CrossSectionF over the native cs_crosssection):
	/// a section meshed in quadrilaterals, laid out by CrossSectionFHelper and solved.
	/// </summary>
	public class CrossSectionFTests
	{
		const double H = 0.05;

		/// <summary>
		/// Meshes the cells (i, j) of an H grid that <paramref name="region"/> gives a region index
		/// for (-1 = none), one material per region, and solves the section.
		/// </summary>
		static CrossSectionFStatus Solve(int nx, int ny, Func<int, int, int> region, IMaterial material, out CsChar chars, out double[] w)
		{
			var nodes = new List<IPoint3D>();
			for (int j = 0; j <= ny; j++)
				for (int i = 0; i <= nx; i++)
					nodes.Add(new Point3D(i * H, j * H, 0));
			var regions = new[] { new Region2D(), new Region2D() };
			var mapElements = new Dictionary<IRegion2D, IList<IFemElement2D>>();
			var mapMaterials = new Dictionary<IRegion2D, IMaterial>();
			int id = 1;
			for (int j = 0; j < ny; j++)
				for (int i = 0; i < nx; i++)
				{
					int r = region(i, j);
					if (r < 0)
						continue;
					if (!mapElements.ContainsKey(regions[r]))
					{
						mapElements[regions[r]] = new List<IFemElement2D>();
						mapMaterials[regions[r]] = material;
					}
					int n0 = j * (nx + 1) + i + 1;
					mapElements[regions[r]].Add(new FemElement2D { ID = id++, IsQuad4 = true, IdNode0 = n0, IdNode1 = n0 + 1, IdNode2 = n0 + nx + 2, IdNode3 = n0 + nx + 1 });
				}

			CrossSectionFHelper.AdaptMesh(nodes, mapElements, mapMaterials, out double[] csfNodes, out int[] csfElements, out double[] csfMat);
			return CrossSectionF.Calculate(csfNodes, csfElements, csfMat, out chars, out w, out double[] sig);
		}

		static IMaterial Steel()
		{
			return new MatSteelECEN { E = 2.1e11, G = 8.1e10, Poisson = 0.3 };
		}

		[Fact]
		public void LSection_AreaCentroidAndMoments()
		{
			// web 0.2 x 0.4 from the origin, flange 0.3 x 0.1 beside its foot
			IMaterial steel = Steel();
			var status = Solve(10, 8, (i, j) => i < 4 ? 0 : (j < 2 ? 1 : -1), steel, out CsChar c, out double[] w);

			Assert.Equal(CrossSectionFStatus.None, status);
			double a1 = 0.08, x1 = 0.1, y1 = 0.2, a2 = 0.03, x2 = 0.35, y2 = 0.05;
			double a = a1 + a2, cx = (a1 * x1 + a2 * x2) / a, cy = (a1 * y1 + a2 * y2) / a;
			double ix = 0.2 * Math.Pow(0.4, 3) / 12 + a1 * Math.Pow(y1 - cy, 2) + 0.3 * Math.Pow(0.1, 3) / 12 + a2 * Math.Pow(y2 - cy, 2);
			double iy = 0.4 * Math.Pow(0.2, 3) / 12 + a1 * Math.Pow(x1 - cx, 2) + 0.1 * Math.Pow(0.3, 3) / 12 + a2 * Math.Pow(x2 - cx, 2);
			double ixy = a1 * (x1 - cx) * (y1 - cy) + a2 * (x2 - cx) * (y2 - cy);
			Assert.Equal(a, c.EA / steel.E, 12);
			Assert.Equal(cx, c.Cgx, 12);
			Assert.Equal(cy, c.Cgy, 12);
			Assert.Equal(ix, c.EIx / steel.E, 12);
			Assert.Equal(iy, c.EIy / steel.E, 12);
			Assert.Equal(ixy, c.EIxy / steel.E, 12);
			double mid = (ix + iy) / 2, rad = Math.Sqrt(Math.Pow((ix - iy) / 2, 2) + ixy * ixy);
			Assert.Equal(mid + rad, c.EI1 / steel.E, 12);
			Assert.Equal(mid - rad, c.EI2 / steel.E, 12);
			// the major axis turns by the angle whose moment is the largest
			double ia = ix * Math.Pow(Math.Cos(c.Alpha), 2) + iy * Math.Pow(Math.Sin(c.Alpha), 2) - ixy * Math.Sin(2 * c.Alpha);
			Assert.Equal(mid + rad, ia, 12);
			Assert.Equal(99, w.Length / 3);
		}

		[Fact]
		public void Square_TorsionFromTheWarpingSolution()
		{
			// square 0.4 x 0.4: It = 0.1406 a^4 (Saint-Venant); the mesh of 8 x 8 quads comes within 3 %
			IMaterial steel = Steel();
			var status = Solve(8, 8, (i, j) => 0, steel, out CsChar c, out double[] w);

			Assert.Equal(CrossSectionFStatus.None, status);
			Assert.InRange(c.GIt / steel.G, 0.1406 * Math.Pow(0.4, 4), 1.03 * 0.1406 * Math.Pow(0.4, 4));
			// the warping of a square is antisymmetric about its diagonals: corner nodes 0 and 8 opposite in sign
			Assert.Equal(-w[0], w[8], 9);
			Assert.NotEqual(0, w[8]);
		}

		[Fact]
		public void MeshWithANodeOutOfRange_IsAnError()
		{
			var status = CrossSectionF.Calculate(new double[] { 0, 1, 1, 0, 0, 0, 1, 1 }, new[] { 1, 2, 3, 9 }, new double[] { 2.1e11, 8.1e10, 0.3 }, out CsChar c, out double[] w, out double[] sig);

			Assert.Equal(CrossSectionFStatus.Error, status);
			Assert.Equal(0, c.EA);
		}
	}
}
