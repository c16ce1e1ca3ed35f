/*
 * Computes cross-section characteristics by handing the mesh and component materials to the native
 * solver, then adds section moduli, painting surface and a connectivity check to the result.
 * Calculate expects a mesh whose regions match the cross-section component geometries, because
 * materials are looked up by region. Meshing goes through StructuralAnalysisDispatch with the mesh
 * type given at construction. A failed meshing yields null instead of an exception.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Media;
using AnalysisModel;
using GALVENO.Geometry2D;
using GALVENO.Geometry3D;
using GALVENO.Services.Common;
using GALVENO.StructModel;
using GALVENO.StructModel.Libraries.CrossSection;
using GALVENO.StructModel.Libraries.Material;
using AM = AnalysisModel;

namespace GALVENO.K2Solver
{
	public class CrossSectionFService : ICrossSectionSolver
	{
		private MeshType meshType;

		public CrossSectionFService(MeshType meshType)
		{
			this.meshType = meshType;
		}

		public ICrossSectionFResults Calculate(
			ICrossSection css, IMesh mesh, bool singleIntegralCss)
		{
			var results = new CrossSectionFResults();

			// An empty or missing input returns an Error result without calling the native code.
			if (mesh == null || css == null || css.Components.Items.Count == 0)
			{
				results.Status = CrossSectionFStatus.Error;
				return results;
			}

			//slovnik css komponent - material
			Dictionary<IRegion2D, IMaterial> mapMaterials = css.Components.Items.ToDictionary(i => i.Geometry, i => i.Material);

			//nodes and elements as 1D arrays - specific format
			CrossSectionFHelper.AdaptMesh(mesh.Nodes, mesh.Elements2D, mapMaterials, out double[] nodes, out int[] elements, out double[] materials);

			CsChar chars;
			double[] w;
			double[] sig;
			CrossSectionFStatus status = CrossSectionF.Calculate(nodes, elements, materials, out chars, out w, out sig);

			// The connectivity check runs only after a None status and only when the caller has
			// not already declared the section single. A section whose components form separate
			// pieces gets NotSingleIntegralCSS.
			if (status == CrossSectionFStatus.None && !singleIntegralCss && !IsSingleIntegralCss(css, mesh))
			{
				status = CrossSectionFStatus.NotSingleIntegralCSS;
			}

			results.Status = status;
			results.Mesh = mesh;
			results.W = w;
			results.Sig = sig;


			// Moduli from the first component are passed on, so multi-material sections use that
			// component's E and G.
			var e = css.Components.Items[0].Material.E;
			var g = css.Components.Items[0].Material.G;

			results.SetCharacteristics(chars, e, g);
			CalculateSectionModulus(results.Characteristics, css);
			
			// Painting surface for component
			CalculatePaintingSurface(results.Characteristics, css);

			return results;
		}

		public IMesh CreateMesh(IList<IRegion2D> regions, IList<double> elementSize)
		{
			//*** Using AnalysisModelCreator
			var mesher = new AnalysisModelCreator.StructuralAnalysisDispatch();

			//Výstupní promìnné.
			var nodes = new List<IPoint3D>(100);
			var elements = new List<IFemElement2D>(100);
			var mapElements = new Dictionary<IRegion2D, IList<IFemElement2D>>(regions.Count);
			var meshSegments = new Dictionary<ISegment2D, IList<IPoint3D>>();

			try
			{
				// Fills nodes, elements, the per-region element map and segment points in place.
				// Any exception from the mesher makes the method return null.
				mesher.MeshRegions(regions, nodes, elements, mapElements, null, elementSize, meshSegments, null, false, meshType, true);
			}
			catch
			{
				return null;
			}

			var mesh = new Mesh
			{
				Nodes = nodes
			};
			mesh.IndexElements(elements, mapElements, meshSegments);

			return mesh;
		}

		/// <summary>
		/// Same as CreateMesh, but returns a MeshExtended that can carry a stress-strain diagram
		/// per element.
		/// </summary>
		public IMeshExtended CreateMeshExtended(IList<IRegion2D> regions, IList<double> elementSize)
		{
			var mesher = new AnalysisModelCreator.StructuralAnalysisDispatch();

			var nodes = new List<IPoint3D>(100);
			var elements = new List<IFemElement2D>(100);
			var mapElements = new Dictionary<IRegion2D, IList<IFemElement2D>>(regions.Count);
			var meshSegments = new Dictionary<ISegment2D, IList<IPoint3D>>();

			try
			{
				mesher.MeshRegions(regions, nodes, elements, mapElements, null, elementSize, meshSegments, null, false, meshType, true);
			}
			catch
			{
				return null;
			}

			var mesh = new MeshExtended
			{
				Nodes = nodes
			};
			mesh.IndexElements(elements, mapElements, meshSegments);

			return mesh;
		}

		public int EstimateElementsCount(IList<IRegion2D> regions, IList<double> elementSize)
		{
			// Takes each region's area divided by the square of its element size and truncates it;
			// area 1.0 with size 0.1 gives 100. elementSize must be parallel to regions.
			Region2DCharacteristics region2DCharacteristics = new Region2DCharacteristics { DiscretizationAngle = 5.0 };

			int elementsCount = 0;
			//por všechny komponenty css
			for (int i = regions.Count - 1; i >= 0; i--)
			{
				double area = region2DCharacteristics.Calculate(regions[i]).A;
				double elementArea = elementSize[i] * elementSize[i];
				int elements = (int)(area / elementArea);
				elementsCount += elements;
			}
			return elementsCount;
		}

		private static void CalculateSectionModulus(ICssCharacteristics charact, ICrossSection css)
		{
			// Transform between geometry Xwy and Fortran XwYw
			Matrix matrix = new Matrix();
			// Moves the centroid to the origin, then rotates by minus Alpha converted from radians
			// to degrees. This expresses the component geometry in the principal axes before
			// moduli are computed.
			matrix.Translate(-charact.Cgx, -charact.Cgy);
			matrix.Rotate((-charact.Alpha) * 180 / Math.PI);

			var regions = new List<IRegion2D>();
			foreach (var component in css.Components.Items)
				regions.Add(Region2DTransform.Transform(component.Geometry, ref matrix));

			charact = SectionModulusCalculator.CalculateSectionModulus(regions, charact);
		}

		private static void CalculatePaintingSurface(ICssCharacteristics charact, ICrossSection css)
		{
			double area = 0;
			var controller = new ClipperController();
			foreach (var component in css.Components.Items)
			{
				controller.Add(component.Geometry, ClipperLib.PolyType.ptSubject);
			}

			// union all components - get inner outlines
			IRegion2D[] union = controller.Union().ToArray();
			// Adds the outer outline length of each merged region, so boundaries shared between
			// touching components are not counted.
			foreach (var item in union)
			{
				area += item.Outline.Length;
			}

			charact.PaintingSurface = area;
		}

		private static bool IsSingleIntegralCss(ICrossSection css, IMesh mesh)
		{
			//jednotlive komponenty
			var controller = new ClipperController();
			foreach (var component in css.Components.Items)
			{
				controller.Add(component.Geometry, ClipperLib.PolyType.ptSubject);
			}

			// union all components - not the real geom shape
			int regionsCount = controller.Union().Count();
			// Zero or one merged region means the components already overlap or touch into one
			// piece.
			if (regionsCount < 2)
				return true;

			controller.Clear();

			var oController = new OffsetController();
			foreach (var component in css.Components.Items)
			{
				// Growing each component by 0.0005 lets components separated by a tiny gap merge
				// in the union.
				IRegion2D offsetRegion = oController.BuildOffset(component.Geometry, 0.0005, ClipperLib.JoinType.jtMiter, ClipperLib.EndType.etClosedPolygon, 0);
				controller.Add(offsetRegion, ClipperLib.PolyType.ptSubject);
			}

			regionsCount = controller.Union().Count();
			if (regionsCount < 2)
				return true;

			if (mesh != null)
			{
				controller.Clear();

				// meshed regions
				foreach (var elements in mesh.Elements2D.Values)
					foreach (var element in elements)
					{
						// As a last test the mesh elements themselves are merged. Without a mesh,
						// the offset result decides.
						controller.Add(GetElementPolygon(element, mesh.Nodes), ClipperLib.PolyType.ptSubject);
					}

				// union all meshed comps
				regionsCount = controller.Union().Count();
			}

			return regionsCount < 2;
		}

		private static IPolygon2D GetElementPolygon(IFemElement2D e, IList<IPoint3D> nodes)
		{
			var polygon = new Polygon2D(e.IsQuad4 ? 4 : 3);

			//Implementace v .NETu indexuje od 0
			polygon.Add(GetPoint(e.IdNode0 - 1, nodes));
			polygon.Add(GetPoint(e.IdNode1 - 1, nodes));
			polygon.Add(GetPoint(e.IdNode2 - 1, nodes));
			if (e.IsQuad4)
			{
				polygon.Add(GetPoint(e.IdNode3 - 1, nodes));
			}

			polygon.Close();
			return polygon;
		}

		private static Point GetPoint(int index, IList<IPoint3D> nodes)
		{
			IPoint3D node = nodes[index];
			return new Point(node.X, node.Y);
		}
	}
}
