/*
 * Builds parts of a finite-element analysis model from a structural model. Planar regions are
 * triangulated in the XY plane by an external mesher into 2D elements, and mesh division settings
 * are chosen from element geometry and load cases. Isotropic materials, nodes with optional
 * initial imperfections, local coordinate systems (Cord2R) for line nodes and support nodes, and
 * per-load-case single point constraints are also added. The methods share the class counters
 * lastMaterialId, lastCord2RId and lastSpc, so IDs stay unique across calls. AddNodes has to run
 * before AddNodeSupports, because supports look their nodes up in analysisModel.Nodes.
 */
using AnalysisModel;
using GALVENO;
using GALVENO.DataModel;
using GALVENO.Geometry2D;
using GALVENO.Geometry3D;
using CI.Math;
using GALVENO.StructModel.Libraries.CrossSection;
using GALVENO.StructModel.Libraries.Material;
using GALVENO.StructModel.Loading;
using GALVENO.StructModel.Structure;
using WelmeVan;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace AnalysisModelCreator
{
	public partial class StructuralAnalysisDispatch
	{
		/// <summary>
		/// Generate mesh for Region defined by points
		/// </summary>
		/// <param name="analysisNodes"> New generated node in mesh are added </param>
		/// <param name="nodeOutline">Nodes of the region</param>
		/// <param name="nodeHoles">Nodes of the ragion holes</param>
		/// <param name="nodeLines">Nodes of the embedded lines</param>
		/// <param name="innerNodes">Ref nodes</param>
		/// <param name="femElements2D"> New generated elements in mesh are added </param>
		/// <param name="memberName"> member name is for error message </param>
		/// <param name="nodesAccess">nodes for access</param>
		public void GenerateTriaMeshCm2Region(IList<IPoint3D> analysisNodes,
			IList<IPoint3D> nodeOutline, IList<IList<IPoint3D>> nodeHoles, IList<IList<IPoint3D>> nodeLines, IList<IPoint3D> innerNodes,
			IList<IFemElement2D> femElements2D, string memberName, HashSet<IPoint3D> nodesAccess)
		{
			// Maps each mesher vertex index to an analysis node Id; the vertex loop fills it and
			// the cell loop reads it, and a cell index missing from it aborts with a "Node
			// mapping" error.
			IDictionary<int, int> mapMesher = new Dictionary<int, int>(); //key mesherId, value analysisId
			IPolygon2D polygon = new Polygon2D();

			IList<IPoint3D> points = new List<IPoint3D>();
			int npoints = 0;
			// Only X and Y go to the mesher and Z is dropped, so the region is meshed in its XY
			// projection. The outline must be non-empty and hold Node items, because the closing
			// check below reads Ids through an as-cast; this code runs outside the try, so
			// failures here are not rewrapped.
			for (int i = 0; i < nodeOutline.Count; i++)
			{
				var n = nodeOutline[i];
				polygon.Add(new System.Windows.Point(n.X, n.Y));

				points.Add(n);
				npoints = npoints + 1;
			}
			//add first node if last is different
			if (((nodeOutline[0] as Node).Id != (nodeOutline[nodeOutline.Count - 1] as Node).Id))
			{
				// Closes the ring by repeating the first vertex when the first and last node Ids
				// differ; an outline whose last node already repeats the first is left as is.
				polygon.Add(new System.Windows.Point(polygon[0].X, polygon[0].Y));
				npoints = npoints + 1;
			}

			//holes
			IList<IPolygon2D> polygonHoles = new List<IPolygon2D>();
			for (int i = 0; i < nodeHoles.Count; i++)
			{
				IPolygon2D polyHole = new Polygon2D();
				// Each hole becomes its own closed polygon, using the same first/last Id rule as
				// the outline.
				for (int j = 0; j < nodeHoles[i].Count; j++)
				{
					var n = nodeHoles[i][j];
					polyHole.Add(new System.Windows.Point(n.X, n.Y));

					points.Add(n);
					npoints = npoints + 1;
				}
				//add first node if last is different
				if (((nodeHoles[i][0] as Node).Id != (nodeHoles[i][nodeHoles[i].Count - 1] as Node).Id))
				{
					polyHole.Add(new System.Windows.Point(polyHole[0].X, polyHole[0].Y));
					npoints = npoints + 1;
				}
				polygonHoles.Add(polyHole);
			}

			IList<IPolygon2D> polygonLines = new List<IPolygon2D>();
			// Embedded lines are passed as open polylines and are not closed.
			for (int i = 0; i < nodeLines.Count; i++)
			{
				IPolygon2D polyLine = new Polygon2D();
				for (int j = 0; j < nodeLines[i].Count; j++)
				{
					var n = nodeLines[i][j];
					polyLine.Add(new System.Windows.Point(n.X, n.Y));

					points.Add(n);
					npoints = npoints + 1;
				}
				polygonLines.Add(polyLine);
			}

			// Inner nodes go to the mesher as loose 2D points.
			IList<System.Windows.Point> innerNodes2d = new List<System.Windows.Point>();
			for (int i = 0; i < innerNodes.Count; i++)
			{
				IPoint3D n = innerNodes[i];
				innerNodes2d.Add(new System.Windows.Point(n.X, n.Y));

				points.Add(n);
				npoints = npoints + 1;
			}
			// Any exception raised in this block, including the two errors thrown inside it, is
			// wrapped again by the catch below. A mesher error code 3 therefore surfaces as
			// "ErrMesh – name – ErrMesh – name – Error code: 3".
			try
			{
				var ss = new WelmeVan.TriaMeshCM2();
				TriaMeshData cm2Repo = ss.GetMesh(polygon, polygonHoles, polygonLines, innerNodes2d, 10,
					0);
				// A nonzero ErrorCode stops the method before any node or element is added.
				if (cm2Repo.ErrorCode != 0)
				{
					throw new GALVENO.Common.IdeaException(string.Format("{0} – {1} – Error code: {2}", AnalysisModelCreator.Properties.Resources.ErrMesh, memberName, cm2Repo.ErrorCode));
				}

				// New Ids continue after the current maximum. For example, existing nodes with Ids
				// 1..40 make the first new node 41. Existing nodes must be Node instances for the
				// Id read.
				int analysisNodeBegin = 0;
				if (analysisNodes.Count > 0)
				{
					analysisNodeBegin = analysisNodes.Max(it => (it as Node).Id);
				}
				int analysisElemBegin = 0;
				if (femElements2D.Count > 0)
				{
					analysisElemBegin = femElements2D.Max(it => it.ID);
				}

				for (int ip = 0; ip < cm2Repo.Vertices.Count; ip++)
				{
					int idA;
					if (!mapMesher.TryGetValue(ip, out idA))
					{
						System.Windows.Point p = cm2Repo.Vertices[ip];
						Node nA = new Node(p.X, p.Y, 0);

						IPoint3D p1;
						// A vertex equal to a node already in nodesAccess, under Node's own
						// equality, reuses that node's Id. This lets a boundary meshed in an
						// earlier call share nodes instead of getting duplicates.
						if (nodesAccess.TryGetValue(nA, out p1))
						{
							//the point alerady exist.. map it to existing point
							mapMesher.Add(ip, (p1 as Node).Id);
							continue;
						}

						// The new node is recorded in the map, the output list and nodesAccess, so
						// later regions passed the same set will reuse it. Mesher nodes are always
						// created at Z = 0.
						idA = ++analysisNodeBegin;
						mapMesher.Add(ip, idA);
						nA.Id = idA;
						analysisNodes.Add(nA);
						nodesAccess.Add(nA);
					}
				}

				// Each cell lists 3 or 4 mesher vertex indices. Index 2 marks the element as a
				// triangle, and index 3 switches it to a quad, so a 4-index cell ends with IsQuad4
				// true. Indices past the fourth are ignored.
				for (int im = 0; im < cm2Repo.Cells.Count; im++)
				{
					IList<int> face = cm2Repo.Cells[im]; //3 or 4 points
					FemElement2D fe = new FemElement2D();
					for (int j = 0; j < face.Count; j++)
					{
						if (!mapMesher.TryGetValue(face[j], out int idA))
						{
							throw new GALVENO.Common.IdeaException(string.Format("{0} – {1} – {2}", AnalysisModelCreator.Properties.Resources.ErrMesh, memberName, "Node mapping"));
						}
						switch (j)
						{
							case 0: fe.IdNode0 = idA; break;
							case 1: fe.IdNode1 = idA; break;
							case 2:
								fe.IdNode2 = idA;
								fe.IsQuad4 = false;
								break;

							case 3:
								fe.IdNode3 = idA;
								fe.IsQuad4 = true;
								break;
							default: break;
						}
					}

					// Element Ids continue after the largest existing element ID, in the same way
					// as the nodes.
					fe.ID = ++analysisElemBegin;
					femElements2D.Add(fe);
				}
			}
			catch (Exception ex)
			{
				throw new GALVENO.Common.IdeaException(string.Format("{0} – {1} – {2}", AnalysisModelCreator.Properties.Resources.ErrMesh, memberName, ex.Message));
			}
		}

		/// <summary>
		/// Copies three settings and then sets Divtoloned by the first rule that matches, returning
		/// immediately. Member elements are checked before load cases. If no rule matches,
		/// Divtoloned keeps whatever value meshSetup already had.
		/// </summary>
		public void SetMeshSetup(AnalysisModel.IMeshSetup meshSetup, GALVENO.StructModel.IAnalysisModelSetup modelCreationParam, IContainerStorage structuralModelStorage)
		{
			meshSetup.NumFemElem1D = modelCreationParam.NumFemElem1D;
			meshSetup.ElementSize = modelCreationParam.ElementSize;
			meshSetup.NumFemElem1DVariable = modelCreationParam.NumFemElem1DVariable;

			//Tapered element ==> fixed node positions
			IContainer<IMember1D> member1Ds = structuralModelStorage.GetContainer<IMember1D>();
			// The first element found anywhere that is tapered or shorter than 0.5 decides the
			// value, and later members are not inspected.
			foreach (IMember1D item001 in member1Ds)
			{
				var elements01 = item001.Elements1D;
				foreach (IElement1D item002 in elements01)
				{
					if (item002 is ITaperedElement)
					{
						meshSetup.Divtoloned = 0.5;// tr/10585
						return;//OK
					}
					double len = GeomOperation.GetLength(item002.LineSegment);
					if (len < 0.5)
					{
						// This branch only catches lengths just below 0.5, within 1e-10. For
						// example, 0.49999999999 gives 0.24 while 0.3 gives 0.25.
						if (Extension.IsEqual(len, 0.5, 1e-10))//Cantiliever 0.25+0.25=0.5 
						{
							meshSetup.Divtoloned = 0.24;// tr/10585
						}
						else
						{
							//if less then 0.5 we will use fix node space == 0.25
							meshSetup.Divtoloned = 0.25;// tr/10585
						}
						return;//OK
					}
				}
			}

			// Prestress
			IContainer<ILoadCase> lcs = structuralModelStorage.GetContainer<ILoadCase>();
			// Reached only when no element matched. The first load case with permanent
			// prestressing or any point load on a line sets 0.5.
			foreach (ILoadCase item003 in lcs)
			{
				if (item003.IsPermanentPrestressing)
				{
					meshSetup.Divtoloned = 0.5;
					return;//OK
				}
				//PointLoadOnLine
				if (item003.PointLoadsOnLine.Any())
				{
					meshSetup.Divtoloned = 0.5;// tr/10585
					return;//OK
				}
			}
		}

		/// <summary>
		/// Prestress materials are registered before general materials, so they get the lower IDs.
		/// A material already mapped is skipped by the shared MapMaterials check.
		/// </summary>
		protected void AddMaterials(AnalysisModelK2 analysisModel, IContainerStorage structuralModel)
		{
			if (AreTendonsStiffnessMatrix(structuralModel))
			{
				IContainer<IMatPrestressSteel> prestressMaterials = structuralModel.GetContainer<IMatPrestressSteel>();
				AddMaterialsContainer(analysisModel, prestressMaterials);
			}

			IContainer<IMaterial> materials = structuralModel.GetContainer<IMaterial>();
			AddMaterialsContainer(analysisModel, materials);
		}

		/// <summary>
		/// Add materials from container
		/// </summary>
		/// <param name="analysisModel"></param>
		/// <param name="materials"></param>
		public void AddMaterialsContainer(AnalysisModelK2 analysisModel, System.Collections.IEnumerable materials)
		{
			// A null container is ignored here, unlike AddMaterialsContainer40.
			if (materials == null)
			{
				return;
			}

			// Every item is cast to IMaterial, so a non-material item throws InvalidCastException.
			foreach (IMaterial material in materials)
			{
				// MapMaterials is keyed by the material object, so a material seen twice yields
				// one MaterialIso.
				if (!analysisModel.MapMaterials.ContainsKey(material))
				{
					MaterialIso matIso = new MaterialIso();
					//For iso
					matIso.Emodulus = material.E;
					matIso.Gmodulus = material.G;
					matIso.Nu = material.Poisson;

					// For prestress steel and timber, G is derived from E and Poisson's ratio with
					// the isotropic relation. For example, E = 200000 and nu = 0.3 give 200000 /
					// 2.6 ≈ 76923.
					if (material is IMatPrestressSteel || material is IMatTimber)
					{
						//hack for materials where G is not set
						matIso.Gmodulus = material.E / (2 * (1 + material.Poisson));
					}

					// The post-increment gives the current counter value as the ID and then
					// advances it. The counter is shared with AddMaterialsContainer40, so IDs in
					// MaterialsIso do not collide across both maps.
					matIso.ID = lastMaterialId++;
					matIso.Rho = material.UnitMass;
					matIso.A = material.ThermalExpansion;
					analysisModel.MaterialsIso.Add(matIso);
					analysisModel.MapMaterials.Add(material, matIso.ID);
				}
			}
		}

		/// <summary>
		/// Add materials from container
		/// </summary>
		/// <param name="analysisModel"></param>
		/// <param name="materials"></param>
		public void AddMaterialsContainer40(AnalysisModelK2 analysisModel, System.Collections.IEnumerable materials)
		{
			// Uses a separate map, MapMaterials40, so one material can get a second MaterialIso
			// with its own ID. Here only prestress steel gets a derived G, and a null container
			// throws.
			foreach (IMaterial material in materials)
			{
				if (!analysisModel.MapMaterials40.ContainsKey(material))
				{
					MaterialIso matIso = new MaterialIso();
					//For iso
					matIso.Emodulus = material.E;
					matIso.Gmodulus = material.G;
					matIso.Nu = material.Poisson;

					if (material is IMatPrestressSteel)
					{
						//hack for materials where G is not set
						matIso.Gmodulus = material.E / (2 * (1 + material.Poisson));
					}

					matIso.ID = lastMaterialId++;
					matIso.Rho = material.UnitMass;
					matIso.A = material.ThermalExpansion;
					analysisModel.MaterialsIso.Add(matIso);
					analysisModel.MapMaterials40.Add(material, matIso.ID);
				}
			}
		}

		/// <summary>
		/// Creates basic node including initial imperfections
		/// </summary>
		protected Node CreateAnalysisNode(IPoint3D geoPoint, IEnumerable<IInitialImperfectionOfPoint> initialImperfections)
		{
			// The analysis node keeps the geometry point's model Id and takes its coordinates,
			// shifted when an imperfection applies.
			Node an = new Node();
			an.Id = (geoPoint as IModelItem).Id;
			var point = PointWithImperfection(geoPoint, initialImperfections);
			an.X = point.X;
			an.Y = point.Y;
			an.Z = point.Z;
			return an;
		}

		protected IPoint3D PointWithImperfection(IPoint3D point, IEnumerable<IInitialImperfectionOfPoint> initialImperfections)
		{
			if (initialImperfections != null)
			{
				// The == on interface types compares references, so only an imperfection attached
				// to this exact point object matches, and the first match wins. For example, point
				// (1, 2, 3) with displacement (0.01, 0, 0) gives (1.01, 2, 3) as a new Point3D;
				// otherwise the input point is returned unchanged.
				var imperfection = initialImperfections.FirstOrDefault(ii => ii.Point == point);
				if (imperfection != null)
				{
					return new Point3D(point.X + imperfection.Displacement.DirectionX, point.Y + imperfection.Displacement.DirectionY, point.Z + imperfection.Displacement.DirectionZ);
				}
			}

			return point;
		}

		protected void AddNodes(AnalysisModelK2 analysisModel, IContainerStorage structuralModel)
		{
			IContainer<IPoint3D> nodes = structuralModel.GetContainer<IPoint3D>();

			IEnumerable<IInitialImperfectionOfPoint> initialImperfections = null;
			// Imperfections are applied only for geometrically nonlinear analysis and only when
			// the container exists; otherwise null is passed and no shift happens.
			if (analysisModel.NlnGeom && structuralModel.IsContainer<IInitialImperfectionOfPoint>())
			{
				initialImperfections = structuralModel.GetContainer<IInitialImperfectionOfPoint>().GetElements().Values;
			}

			AddNodes(analysisModel, nodes, initialImperfections);
		}

		private void AddNodes(AnalysisModelK2 analysisModel, IEnumerable<IPoint3D> nodes, IEnumerable<IInitialImperfectionOfPoint> initialImperfections)
		{
			foreach (IPoint3D node in nodes)
			{
				Node analysisNode = CreateAnalysisNode(node, initialImperfections);
				analysisModel.Nodes.Add(analysisNode);
			}
		}

		/// <summary>
		/// For each line segment's nodes, gives every non-support node that has no system yet (McID
		/// -1) a Cord2R from the segment tangent and from the region mapped to that segment, if
		/// any. Support nodes are left to AddNodeSupports, which uses the support's own axes.
		/// </summary>
		private void AddNodeLCS(IAnalysisModel analysisModel, IDictionary<ISegment3D, IRegion3D> mapRegion3D, IContainerStorage structuralModel)
		{
			IList<int> supportsId = GetPointSupportsId(structuralModel);

			foreach (KeyValuePair<ISegment3D, IList<IPoint3D>> item in analysisModel.MapLineNodes)
			{
				IList<IPoint3D> nodes = item.Value;

				IRegion3D region = null;
				if (mapRegion3D.ContainsKey(item.Key))
				{
					region = mapRegion3D[item.Key];
				}

				//Create Cord2R for Node
				foreach (IPoint3D node in nodes)
				{
					//Create if not support node
					if (!supportsId.Contains((node as IModelItem).Id))
					{
						// Nodes in MapLineNodes must be Node instances for McID to be read and
						// set.
						Node analysisNode = node as Node;

						if (analysisNode.McID == -1)
						{
							Cord2R cord = CreateCoordSystem(node, item.Key, region);
							if (cord != null)
							{
								analysisNode.McID = cord.ID;
								// A cord with ID 0 or less is still assigned as McID but is not
								// stored in Cord2Rs.
								if (cord.ID > 0)
								{
									analysisModel.Cord2Rs.Add(cord);
								}
							}
						}
					}
				}
			}
		}

		/// <summary>
		/// Only supports whose GeoPoint is a concrete Point3D contribute an Id; other IPoint3D
		/// implementations are not listed.
		/// </summary>
		private IList<int> GetPointSupportsId(IContainerStorage structuralModel)
		{
			IContainer<IPointSupportNode> supports = structuralModel.GetContainer<IPointSupportNode>();
			IList<int> supportsId = new List<int>(supports.GetElements().Count);
			foreach (IPointSupportNode item in supports)
			{
				if (item.GeoPoint is Point3D)
				{
					supportsId.Add((item.GeoPoint as Point3D).Id);
				}
			}
			return supportsId;
		}

		//Create Cord2R
		private void AddNodeSystem(IPoint3D node, IMatrix44 lcs, IAnalysisModel analysisModel)
		{
			// The local unit Z and X points are transformed to global coordinates. Since the lcs
			// origin is the node, they become the Z-axis and XZ-plane points of the system.
			IPoint3D pointZ = new Point3D(0, 0, 1);
			IPoint3D pointZX = new Point3D(1, 0, 0);
			pointZ = lcs.TransformToGCS(pointZ);
			pointZX = lcs.TransformToGCS(pointZX);

			Cord2R cord = new Cord2R();
			cord.PointOrigin = node;
			cord.PointZ = pointZ;
			cord.PointZX = pointZX;
			(node as Node).McID = cord.ID = lastCord2RId;
			analysisModel.Cord2Rs.Add(cord);

			lastCord2RId++;
		}

		private void AddHingeSystem(Rbe2 link, IMatrix44 lcs, IAnalysisModel analysisModel)
		{
			//Master Node
			IPoint3D node;
			// The master node and the first slave node each get a system whose origin is moved to
			// that node. A node not found in MapedNodes is skipped, and GridNodes must have at
			// least one entry.
			if (analysisModel.MapedNodes.TryGetValue(link.GridNode, out node))
			{
				var matClone = new Matrix44(lcs);
				matClone.Origin = node;
				AddNodeSystem(node, matClone, analysisModel);
			}

			//Slave Node
			IPoint3D secondNode;
			if (analysisModel.MapedNodes.TryGetValue(link.GridNodes[0], out secondNode))
			{
				var matClone = new Matrix44(lcs);
				matClone.Origin = secondNode;
				AddNodeSystem(secondNode, matClone, analysisModel);
			}
		}

		private Cord2R CreateCoordSystem(IPoint3D geoPoint, ISegment3D seg, IRegion3D region)
		{
			// Starts from identity, or from the region's matrix when a region is given, so the Z
			// point follows the region normal.
			Matrix44 lcs = new Matrix44();                                          //Matice LCS v bode
			lcs.SetToIdentity();
			if (region != null)
			{
				lcs = GeomOperation.MatrixRegion(region);
			}

			lcs.Origin = geoPoint;

			//Hack 30132
			double t = 0.0;
			// The tangent is taken at the parameter t where the point lies on the segment, and
			// becomes the XZ-plane direction. If the point is off the segment or no tangent is
			// found, null is returned and no ID is consumed.
			if (GeomOperation.IsPointOnSegment(seg, geoPoint, ref t, 1e-06, 0.0001, false))
			{
				Vector3D tangent = default(Vector3D);
				if (GeomOperation.GetTangentOnSegment(seg, t, ref tangent))
				{
					IPoint3D pointZ = new Point3D(0, 0, 1);
					IPoint3D pointZX = GeomOperation.Add(geoPoint, tangent);
					pointZ = lcs.TransformToGCS(pointZ);

					Cord2R cord = new Cord2R();
					cord.PointOrigin = geoPoint;
					cord.PointZ = pointZ;
					cord.PointZX = pointZX;
					cord.ID = lastCord2RId++;
					return cord;
				}
			}

			return null;
		}

		/// <summary>
		/// Returns null when the support has no local axes; otherwise it builds the axes from the
		/// support's matrix and consumes one ID.
		/// </summary>
		public Cord2R CreateCoordSystemOnSupportNode(IPoint3D geoPoint, IPointSupportNode pointSupport)
		{
			//Does not use local axis
			if (pointSupport.LocalCoordinateSystem == null)
			{
				return null;
			}

			// Each call advances lastCord2RId, so callers must register or discard the result
			// consistently.
			IMatrix44 lcs = pointSupport.GetCoordinateSystemMatrix();

			IPoint3D pointZ = new Point3D(0, 0, 1);
			IPoint3D pointZX = new Point3D(1, 0, 0);
			pointZ = lcs.TransformToGCS(pointZ);
			pointZX = lcs.TransformToGCS(pointZX);

			Cord2R cord = new Cord2R();
			cord.PointOrigin = geoPoint;
			cord.PointZ = pointZ;
			cord.PointZX = pointZX;
			cord.ID = lastCord2RId++;
			return cord;
		}

		private void AddNodeSupports(AnalysisModelK2 analysisModel, IContainerStorage structuralModel)
		{
			IContainer<ILoadCase> loadCases = structuralModel.GetContainer<ILoadCase>();
			IContainer<IPointSupportNode> supports = structuralModel.GetContainer<IPointSupportNode>();
			IContainer<IRigidLink> rigidLinks = structuralModel.GetContainer<IRigidLink>();

			AddNodeSupports(analysisModel, loadCases, supports, rigidLinks);
		}

		/// <summary>
		/// For every load case, each support gets its own constraint that starts fully free. For
		/// example, 3 load cases and 2 supports yield 6 constraints with consecutive UniqueIds, but
		/// at most 2 coordinate systems.
		/// </summary>
		private void AddNodeSupports(AnalysisModelK2 analysisModel, IEnumerable<ILoadCase> loadCases, IEnumerable<IPointSupportNode> supports,
			IEnumerable<IRigidLink> rigidLinks)
		{
			List<IPointSupportNode> supportsPerformed = new List<IPointSupportNode>();

			foreach (ILoadCase loadCase in loadCases)
			{
				IDictionary<int, ISinglePointConstraint> listCond = new Dictionary<int, ISinglePointConstraint>();
				// Dictionary.Add throws if two load cases share an Id.
				analysisModel.MapSinglePointConstraint.Add(loadCase.Id, listCond);

				foreach (IPointSupportNode supportNode in supports)
				{
					ISettlement settelment = null;
					ISupportGeneral sup = supportNode as ISupportGeneral;

					SinglePointConstraint pointConstr = new SinglePointConstraint();
					pointConstr.FreeAll();

					// The constraint ID is the load case Id, so constraints are grouped per load
					// case, while UniqueId distinguishes them.
					pointConstr.ID = loadCase.Id;

					bool isMasterNode = IsMasterNode(supportNode.GeoPoint, rigidLinks);

					Node mNode = null;
					// Point-on-line supports that are not rigid-link masters are resolved to a
					// generated analysis node, which is recorded once in MapPointOnLine. All other
					// supports use the geometry point's own Id.
					if (supportNode.GeoPoint is IPointOnLine && !isMasterNode)
					{
						mNode = GetAnalysisNode(supportNode.GeoPoint, analysisModel);
						if (mNode != null)
						{
							int pointID = (supportNode.GeoPoint as IModelItem).Id;
							pointConstr.IdNode = mNode.Id;
							if (!analysisModel.MapPointOnLine.ContainsKey(pointID))
							{
								analysisModel.MapPointOnLine.Add(pointID, mNode);
							}
						}
					}
					else
					{
						pointConstr.IdNode = (supportNode.GeoPoint as IModelItem).Id;
						// If AddNodes has not run, no node is found and mNode stays null, so no
						// coordinate system is created.
						IPoint3D node = analysisModel.Nodes.FirstOrDefault(n => (n as IModelItem).Id == pointConstr.IdNode);
						mNode = node as Node;
					}

					// Calculation of the coordinate system for support nodes. The coordinate system is used for calculation of stiffness
					// matrix of elastic supports and also for calculation of internal forces and reaction forces in finite elements
					// converted to elastic supports. It also defines the directions of constraints
					//
					// I have coordinate systems in nodes calculated for nodes of elements 1D and also nodes of elements 2D. Now I need
					// to add the local coordinate systems to nodes of support.
					if (!supportsPerformed.Contains(supportNode) && mNode != null)
					{
						supportsPerformed.Add(supportNode);

						Cord2R cord = CreateCoordSystemOnSupportNode(mNode, supportNode);
						// Add the coordinate system
						if (cord != null)
						{
							mNode.McID = cord.ID;
							if (cord.ID > 0)
							{
								analysisModel.Cord2Rs.Add(cord);
							}
						}

						// Records the support's node Id and coordinate system ID, or -1 when the
						// support has no local axes.
						mapSupportCoord?.Add(supportNode.Id, new Tuple<int, int>(mNode.Id, cord != null ? cord.ID : -1));
					}

					pointConstr.UniqueId = lastSpc++;

					//set size of the supporting area
					SetPropertySupport(sup, pointConstr);

					// listCond keeps the first constraint per support Id, even one that stays all
					// free.
					if (!listCond.ContainsKey(supportNode.Id))
					{
						listCond.Add(supportNode.Id, pointConstr);
					}

					// Each settlement component larger than 1e-06 fixes the matching direction,
					// with indices 0..5 standing for X, Y, Z, Rx, Ry, Rz.
					if (GetHasSettlement(loadCase, supportNode, ref settelment))
					{
						if (!Extension.IsEqual(settelment.ValueX, 0, 1e-06))
						{
							pointConstr.SetConstraintInDirrection(0, 1);
						}

						if (!Extension.IsEqual(settelment.ValueY, 0, 1e-06))
						{
							pointConstr.SetConstraintInDirrection(1, 1);
						}

						if (!Extension.IsEqual(settelment.ValueZ, 0, 1e-06))
						{
							pointConstr.SetConstraintInDirrection(2, 1);
						}

						if (!Extension.IsEqual(settelment.ValueRx, 0, 1e-06))
						{
							pointConstr.SetConstraintInDirrection(3, 1);
						}

						if (!Extension.IsEqual(settelment.ValueRy, 0, 1e-06))
						{
							pointConstr.SetConstraintInDirrection(4, 1);
						}

						if (!Extension.IsEqual(settelment.ValueRz, 0, 1e-06))
						{
							pointConstr.SetConstraintInDirrection(5, 1);
						}
					}

					// Only constraints with at least one fixed direction reach the solver list.
					if (!pointConstr.IsAllFree())
					{
						analysisModel.SinglePointsConstraint.Add(pointConstr);
					}
				}
			}
		}

		/// <summary>
		/// Matching is by model Id rather than by reference; a null container means no master
		/// nodes.
		/// </summary>
		private bool IsMasterNode(IPoint3D point3D, IEnumerable<IRigidLink> rigidLinks)
		{
			if (rigidLinks == null)
			{
				return false;
			}

			foreach (IRigidLink rl in rigidLinks)
			{
				if (((point3D as IModelItem).Id == (rl.MasterNode as IModelItem).Id))
				{
					return true;
				}
			}

			return false;
		}

		/// <summary>
		/// Fetches the support and rigid-link containers and delegates to the overload.
		/// </summary>
		private void AddFlexibleSupports(AnalysisModelK2 analysisStructure, IContainerStorage structuralModel)
		{
			IContainer<IPointSupportNode> supports = structuralModel.GetContainer<IPointSupportNode>();
			IContainer<IRigidLink> rigidLinks = structuralModel.GetContainer<IRigidLink>();

			AddFlexibleSupports(analysisStructure, supports, rigidLinks);
		}

		private void TestFlexible(IContainer<IPointSupportNode> supports, IContainerStorage structuralModel)
		{
			IList<IPointSupportNode> arrFlex = supports.ToList();
			// Acts only when exactly two supports exist, and then needs at least one Element1D
			// with a cross-section component.
			if (arrFlex.Count == 2) //mam jen dve podpiratka
			{
				List<IElement1D> sgs1 = structuralModel.GetContainer<IElement1D>().ToList();
				double rey = 0.5;
				// With rey = 0.5, k = 1/(1 - 0.5) - 1 = 1, so the stiffness below is used
				// unscaled.
				double k = 1 / (1 - rey) - 1;
				ICrossSection cs1 = sgs1[0].CrossSectionBegin;
				IMaterial mat0 = cs1.Components.Items[0].Material;
				double l = GeomOperation.GetLength(sgs1[0].LineSegment);
				// Computes 3EI/l³ from the first element. For example, E = 210e9, Iy = 1e-4 and l
				// = 2 give 6.3e7 / 8 = 7.875e6, which becomes the Z spring of the first support,
				// and the support is marked modified.
				double per = (3 * mat0.E * cs1.CssCharact.Iy / (l * l * l));
				(arrFlex[0] as ISupportGeneral).SupportTypeZ = SupportTypeInDirrection.Flexible;
				(arrFlex[0] as ISupportGeneral).FlexibleStiffnessZ = per * k;
				//tr/63750
				(arrFlex[0] as IModelItem).Modify();

			}
		}
	}
}
