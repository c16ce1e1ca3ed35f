/*
 * Helpers that turn a structural model into FEM analysis data: rigid RBE2 links for member hinges,
 * hinge and spring lookup at member ends, eccentricity conversion, node generation along segments,
 * cross-section and shell properties, multipoint constraints built from weighted nodes, and
 * relative mesh positions along 1D elements. Several of them share instance counters such as
 * lastElemen1DId, which InitializeIds resets, so numbering restarts only when that method is
 * called first. New node ids come from the last node already in the analysis node list, so nodes
 * must be appended in ascending id order. The mesh-position methods only add entries to a shared
 * dictionary keyed by segment, which later meshing reads.
 */
using AnalysisModel;
using GALVENO;
using GALVENO.Geometry3D;
using GALVENO.StructModel;
using GALVENO.StructModel.Libraries.CrossSection;
using GALVENO.StructModel.Libraries.Material;
using GALVENO.StructModel.Loading;
using GALVENO.StructModel.Structure;
using System;
using System.Collections.Generic;
using System.Linq;
using GALVENO.DataModel;
using GALVENO.Geometry2D;

namespace AnalysisModelCreator
{
	public partial class StructuralAnalysisDispatch
	{
		#region Help methods

		/// <summary>
		/// Starts fully coupled on components 1–6 and removes rotational component 4, 5 or 6 for
		/// each direction the hinge marks Free; a hinge with RX and RZ free leaves "1235", while a
		/// null hinge keeps all six. The link takes the current lastElemen1DId, and AddRbe2
		/// advances the same counter.
		/// </summary>
		private Rbe2 AddHinge1D(int gridNode, int elemNode, IHingeElement1D hinge, AnalysisModelK2 analysisModel)
		{
			Rbe2 rbe = new Rbe2();
			rbe.ID = lastElemen1DId;
			rbe.GridNode = gridNode;
			rbe.GridNodes.Add(elemNode);
			rbe.ComponentNumbers = "123456";
			lastElemen1DId++;
			if (hinge != null)
			{
				if (hinge.HingeTypeRX == HingeTypeInDirrection.Free)
				{
					rbe.ComponentNumbers = rbe.ComponentNumbers.Replace("4", String.Empty);
				}
				if (hinge.HingeTypeRY == HingeTypeInDirrection.Free)
				{
					rbe.ComponentNumbers = rbe.ComponentNumbers.Replace("5", String.Empty);
				}
				if (hinge.HingeTypeRZ == HingeTypeInDirrection.Free)
				{
					rbe.ComponentNumbers = rbe.ComponentNumbers.Replace("6", String.Empty);
				}
			}

			// The RBE is stored in the model and also returned, so the caller can still adjust it.
			analysisModel.Rbes.Add(rbe);
			return rbe;
		}

		/// <summary>
		/// Same id handling as AddHinge1D, but the caller's component string is used exactly as
		/// given and nothing is returned.
		/// </summary>
		private void AddRbe2(AnalysisModelK2 analysisModel, int gridNode, int elemNode, string componentNumbers)
		{
			Rbe2 rbe = new Rbe2();
			rbe.ID = lastElemen1DId;
			rbe.GridNode = gridNode;
			rbe.GridNodes.Add(elemNode);
			rbe.ComponentNumbers = componentNumbers;
			lastElemen1DId++;

			analysisModel.Rbes.Add(rbe);
		}

		/// <summary>
		/// Returns true only when the member has a begin hinge with at least one Free rotation, the
		/// element is the member's first element, and ideNode equals the element's start point Id.
		/// nodeId is -1 when there is no such hinge, and otherwise holds the start point Id even
		/// when the result is false.
		/// </summary>
		private bool GetHingeBeg(int ideNode, IElement1D element, IMember1D member, out int nodeId)
		{
			nodeId = -1;
			if (member.HingeBegin != null)
			{
				if (member.HingeBegin.HingeTypeRX == HingeTypeInDirrection.Free || member.HingeBegin.HingeTypeRY == HingeTypeInDirrection.Free ||
					member.HingeBegin.HingeTypeRZ == HingeTypeInDirrection.Free)
				{
					nodeId = (element.LineSegment.StartPoint as Point3D).Id;
					if (element == member.Elements1D[0] && ideNode == nodeId)
					{
						return true;
					}
				}
			}

			return false;
		}

		/// <summary>
		/// Mirror of GetHingeBeg for the member end: it uses the last element of the member and its
		/// end point.
		/// </summary>
		private bool GetHingeEnd(int ideNode, IElement1D element, IMember1D member, out int nodeId)
		{
			nodeId = -1;
			if (member.HingeEnd != null)
			{
				if (member.HingeEnd.HingeTypeRX == HingeTypeInDirrection.Free || member.HingeEnd.HingeTypeRY == HingeTypeInDirrection.Free ||
					member.HingeEnd.HingeTypeRZ == HingeTypeInDirrection.Free)
				{
					nodeId = (element.LineSegment.EndPoint as Point3D).Id;
					if (element == member.Elements1D[member.Elements1D.Count - 1] && ideNode == nodeId)
					{
						return true;
					}
				}
			}

			return false;
		}

		/// <summary>
		/// Only RY is tested for Spring here. The hinge object itself is returned, not a flag, so
		/// the caller can read the spring data; null means no matching spring. nodeId follows the
		/// same rules as in GetHingeBeg.
		/// </summary>
		private IHingeElement1D GetSpringBeg(int ideNode, IElement1D element, IMember1D member, out int nodeId)
		{
			nodeId = -1;
			if (member.HingeBegin != null)
			{
				if (member.HingeBegin.HingeTypeRY == HingeTypeInDirrection.Spring)
				{
					nodeId = (element.LineSegment.StartPoint as Point3D).Id;
					if (element == member.Elements1D[0] && ideNode == nodeId)
					{
						return member.HingeBegin;
					}
				}
			}

			return null;
		}

		/// <summary>
		/// Mirror of GetSpringBeg for the last element and its end point.
		/// </summary>
		private IHingeElement1D GetSpringEnd(int ideNode, IElement1D element, IMember1D member, out int nodeId)
		{
			nodeId = -1;
			if (member.HingeEnd != null)
			{
				if (member.HingeEnd.HingeTypeRY == HingeTypeInDirrection.Spring)
				{
					nodeId = (element.LineSegment.EndPoint as Point3D).Id;
					if (element == member.Elements1D[member.Elements1D.Count - 1] && ideNode == nodeId)
					{
						return member.HingeEnd;
					}
				}
			}

			return null;
		}

		/// <summary>
		/// Recalculates the eccentricity in local element LCS to eccentricity in global coordinate system.
		/// </summary>
		public static void CalcGlobalEccentricity(IMatrix44 elemLcs, IFemElement1D femElem, IPoint3D beginPoint, IPoint3D endPoint)
		{
			// Each local eccentricity is treated as a point in the element LCS placed at the
			// matching end. It is transformed to global coordinates and then measured back from
			// that end point, so only the rotated offset vector remains.
			IPoint3D pLocalBegin = new Point3D(femElem.EccentricityBeginX, femElem.EccentricityBeginY, femElem.EccentricityBeginZ);
			IPoint3D pLocalEnd = new Point3D(femElem.EccentricityEndX, femElem.EccentricityEndY, femElem.EccentricityEndZ);
			elemLcs.Origin = beginPoint;
			IPoint3D pGlobalB = elemLcs.TransformToGCS(pLocalBegin);
			// The origin is moved before the second transform, so the caller's matrix is left with
			// its origin at endPoint.
			elemLcs.Origin = endPoint;
			IPoint3D pGlobalE = elemLcs.TransformToGCS(pLocalEnd);
			femElem.EccentricityBeginX = pGlobalB.X - beginPoint.X;
			femElem.EccentricityBeginY = pGlobalB.Y - beginPoint.Y;
			femElem.EccentricityBeginZ = pGlobalB.Z - beginPoint.Z;
			femElem.EccentricityEndX = pGlobalE.X - endPoint.X;
			femElem.EccentricityEndY = pGlobalE.Y - endPoint.Y;
			femElem.EccentricityEndZ = pGlobalE.Z - endPoint.Z;
		}

		/// <summary>
		/// Rotation about the element's own X axis by RotationRx is applied after building the
		/// frame between the given points. No eccentricity shift is included.
		/// </summary>
		public IMatrix44 LcsFemElementNoEcc(IElement1D structElem, IPoint3D begPoint, IPoint3D endPoint)
		{
			// Adjust LCS to FemElement1D
			IMatrix44 elemLcs = (structElem.LineSegment as Segment3DBase).LocalCoordinateSystem.GetCoordinateSystemMatrix(begPoint, endPoint);
			// rotation in Rx
			elemLcs.Rotate(structElem.RotationRx, elemLcs.AxisX);
			return elemLcs;
		}

		/// <summary>
		/// Calculates interpolated eccentricity values for lin. elem. considering eccentricities of member
		/// </summary>
		/// <param name="relDxb">relative position of node at the beginning of mebber</param>
		/// <param name="relDxe">relative position of node at the end of member</param>
		/// <param name="structElem">Structural element</param>
		/// <param name="femElem">FEM element 1D</param>
		public static void CalcInterpolatedLocalEccentricity(double relDxb, double relDxe, IElement1D structElem, IFemElement1D femElem)
		{
			// eccentricity is interpolated
			double dl = 1.0 - relDxb;
			// This works out to begin·(1−rel) + end·rel; with begin 0.1, end 0.3 and relDxb 0.25,
			// dl is 0.75 and the result is −0.2·0.75 + 0.3 = 0.15.
			femElem.EccentricityBeginX = (structElem.EccentricityBeginX - structElem.EccentricityEndX) * dl + structElem.EccentricityEndX;
			femElem.EccentricityBeginY = (structElem.EccentricityBeginY - structElem.EccentricityEndY) * dl + structElem.EccentricityEndY;
			femElem.EccentricityBeginZ = (structElem.EccentricityBeginZ - structElem.EccentricityEndZ) * dl + structElem.EccentricityEndZ;
			// The same linear blend is applied at the FEM element's end position.
			dl = 1.0 - relDxe;
			femElem.EccentricityEndX = (structElem.EccentricityBeginX - structElem.EccentricityEndX) * dl + structElem.EccentricityEndX;
			femElem.EccentricityEndY = (structElem.EccentricityBeginY - structElem.EccentricityEndY) * dl + structElem.EccentricityEndY;
			femElem.EccentricityEndZ = (structElem.EccentricityBeginZ - structElem.EccentricityEndZ) * dl + structElem.EccentricityEndZ;
		}

		/// <summary>
		/// Splits the imperfection-shifted segment into NumFemElem1D equal parts; with 4 parts, t
		/// runs over 0.25, 0.5 and 0.75, and genNodes gains 5 nodes. The start and end nodes get no
		/// new id and are not added to analysisModel.Nodes; interior nodes get both.
		/// </summary>
		public void AddNodesGenerated(ISegment3D segment3D, IAnalysisModel analysisModel, IList<IPoint3D> genNodes, IEnumerable<IInitialImperfectionOfPoint> initialImperfections)
		{
			int n = analysisModel.MeshSetupData.NumFemElem1D;
			double t = 0;
			double delta = 1.0 / n;
			IPoint3D pInter = new Point3D();
			ISegment3D transformedSegment3D = TransformSegmentByInitialImperfection(segment3D, initialImperfections);
			genNodes.Add(CreateAnalysisNode(transformedSegment3D.StartPoint, null));

			// first and last node in segment are taken from the beginning
			for (int i = 1; i < n; i++)
			{
				t += delta;
				//The normalized [0, 1] position of a point. (t = 0 when the point is the same as the segments startPoint and t = 1 when it is the same
				if (GeomOperation.GetPointOnSegment(transformedSegment3D, t, ref pInter))
				{
					// Null imperfections are passed because the segment itself was already
					// shifted. A point that GetPointOnSegment cannot place is skipped.
					AddNodeGenerated(pInter, analysisModel.Nodes, genNodes, null);
				}
			}

			genNodes.Add(CreateAnalysisNode(transformedSegment3D.EndPoint, null));
		}

		/// <summary>
		/// The new id is the last node's Id plus 1, or 1 for an empty list. The id is written onto
		/// interPoint, which callers reuse from one loop step to the next.
		/// </summary>
		protected int AddNodeGenerated(IPoint3D interPoint, IList<IPoint3D> analysisNodes, IList<IPoint3D> genNodes, IEnumerable<IInitialImperfectionOfPoint> initialImperfections)
		{
			int newID = 1;
			int count = analysisNodes.Count;
			if (0 < count)
			{
				newID = (analysisNodes[count - 1] as IModelItem).Id;
				newID++;
			}

			(interPoint as IModelItem).Id = newID;
			Node node = CreateAnalysisNode(interPoint, initialImperfections);
			analysisNodes.Add(node);
			genNodes.Add(node);
			return newID;
		}

		/// <summary>
		/// Same id rule as the overload above, without adding to a generated-node list.
		/// </summary>
		protected int AddNodeGenerated(IPoint3D interPoint, IList<IPoint3D> analysisNodes, IEnumerable<IInitialImperfectionOfPoint> initialImperfections)
		{
			int newID = 1;
			int count = analysisNodes.Count;
			if (0 < count)
			{
				newID = (analysisNodes[count - 1] as IModelItem).Id;
				newID++;
			}

			(interPoint as IModelItem).Id = newID;
			Node node = CreateAnalysisNode(interPoint, initialImperfections);
			analysisNodes.Add(node);
			return newID;
		}

		/// <summary>
		/// Maps torsion It to Ixx, Ix to Iyy and Iy to Izz. When principal axes are active and
		/// Alpha fails IsEqual(0.001, 1E-10), the principal moments I1 and I2 replace them.
		/// </summary>
		protected PhysicalType1DGeneral FillPhysicalType1D(ICrossSection css, IDictionary<IMaterial, int> mapMaterials, IAnalysisModel analysisModel)
		{
			PhysicalType1D physicalType1D = new PhysicalType1D();
			if (css != null)
			{
				ICssCharacteristics scc = css.CssCharact;
				physicalType1D.AreaCrosssection = scc.A;
				physicalType1D.Ixx = scc.It;
				physicalType1D.Iyy = scc.Ix;
				physicalType1D.Izz = scc.Iy;
				if (analysisModel.PrincipleAxisActive && !css.CssCharact.Alpha.IsEqual(0.001, 1E-10))
				{
					physicalType1D.Iyy = scc.I1;
					physicalType1D.Izz = scc.I2;
				}

				// Material comes from the first component only, so at least one component is
				// required. A material missing from mapMaterials leaves IdMaterial at its default.
				ICssComponent component = css.Components.Items[0];
				int intMateria = 0;
				if (mapMaterials.TryGetValue(component.Material, out intMateria))
				{
					physicalType1D.IdMaterial = intMateria;
				}
			}
			else
			{
				// Without a cross-section, all properties get 0.1 and no material id is set.
				physicalType1D.AreaCrosssection = 0.1;
				physicalType1D.Ixx = 0.1;
				physicalType1D.Iyy = 0.1;
				physicalType1D.Izz = 0.1;
			}

			return physicalType1D;
		}

		/// <summary>
		/// Builds a new property object from explicit values, with no cross-section lookup.
		/// </summary>
		private PhysicalType1DGeneral FillPhysicalType1D(double A, double Ixx, double Iyy, double Izz, int materialId)
		{
			PhysicalType1D physicalType1D = new PhysicalType1D
			{
				AreaCrosssection = A,
				Ixx = Ixx,
				Iyy = Iyy,
				Izz = Izz,
				IdMaterial = materialId
			};
			return physicalType1D;
		}

		/// <summary>
		/// Writes the same five values into an existing instance instead of creating one.
		/// </summary>
		private void FillPhysicalType1D(PhysicalType1D physicalType1D, double A, double Ixx, double Iyy, double Izz, int materialId)
		{
			physicalType1D.AreaCrosssection = A;
			physicalType1D.Ixx = Ixx;
			physicalType1D.Iyy = Iyy;
			physicalType1D.Izz = Izz;
			physicalType1D.IdMaterial = materialId;
		}

		/// <summary>
		/// Tries MapMaterials first. If that fails, it tries the per-thickness tables in
		/// mapMaterialsThickness, and it returns null when neither knows the material. In every
		/// returned shell, Thickness is elem2D.Thickness, even when an override thickness was used
		/// for the lookup.
		/// </summary>
		private Pshell GetElement2DPShell(IElement2D elem2D, double d0, AnalysisModelK2 analysisModel)
		{
			int intMateria;
			if (analysisModel.MapMaterials.TryGetValue(elem2D.Material, out intMateria))
			{
				Pshell pshell = new Pshell();
				pshell.ID = elem2D.Id;
				if (elem2D.Material != null)
				{
					pshell.IdMaterialBending = intMateria;
					pshell.IdMaterialMembrane = intMateria;
					// Thickness is compared in metres, so 40 / 1000.0 is 40 mm. The MapMaterials40
					// id replaces the normal one only if it exists there.
					if (elem2D.Material is IMatSteel && elem2D.Thickness > 40 / 1000.0)
					{
						//Thickness over 40 mm use Eurocodes with smaller range
						int intMateria10;
						if (analysisModel.MapMaterials40.TryGetValue(elem2D.Material, out intMateria10))
						{
							pshell.IdMaterialBending = intMateria10;
							pshell.IdMaterialMembrane = intMateria10;
						}
					}
				}

				pshell.Thickness = elem2D.Thickness;
				pshell.TransverseInertiaRatio = 0.8333;
				pshell.BendingMomentInertiaRatio = TubeReduction(d0, elem2D.Thickness);
				return pshell;
			}

			if (mapMaterialsThickness != null && mapMaterialsThickness.TryGetValue(elem2D.Material, out var materiald))
			{
				double thickness = elem2D.Thickness;
				double thicknessMap;
				// The override is keyed by element id and only changes which thickness entry is
				// looked up.
				if (mapThicknessPlateBeams != null && mapThicknessPlateBeams.TryGetValue(elem2D.Id, out thicknessMap))
				{
					thickness = thicknessMap;
				}

				// A zero lookup thickness gives a shell with only ID and Thickness set, without
				// material ids or inertia ratios.
				if (thickness == 0.0)
				{
					return new Pshell
					{
						ID = elem2D.Id,
						Thickness = elem2D.Thickness
					};
				}

				if (materiald.TryGetValue(thickness, out var materialIso))
				{
					return new Pshell
					{
						ID = elem2D.Id,
						IdMaterialBending = materialIso.ID,
						IdMaterialMembrane = materialIso.ID,
						Thickness = elem2D.Thickness,
						BendingMomentInertiaRatio = TubeReduction(d0, elem2D.Thickness),
						TransverseInertiaRatio = 0.8333
					};
				}

				//if there is not such material as in case of gluded laminated board the first element id used.
				MaterialIso mIso = materiald.Values.FirstOrDefault();
				return new Pshell
				{
					ID = elem2D.Id,
					IdMaterialBending = mIso.ID,
					IdMaterialMembrane = mIso.ID,
					Thickness = elem2D.Thickness,
					BendingMomentInertiaRatio = TubeReduction(d0, elem2D.Thickness),
					TransverseInertiaRatio = 0.8333
				};
			}

			return null;
		}

		/// <summary>
		/// n = d0 / (2·thickness). The factor is 1 up to n = 10, falls linearly to 0.9 at n = 20,
		/// stays 0.9 beyond that, and is then cubed; d0 = 0.5 and t = 0.02 give n = 12.5, a factor
		/// of 0.975 and a result of about 0.927. When d0 ≤ 1e-4, the result is 1.
		/// </summary>
		private double TubeReduction(double d0, double thickness)
		{
			double ratio = 1;
			if (d0 > 10.0 / 100000)
			{
				double n = d0 / 2.0 / thickness;
				if (n > 20)
				{
					ratio = 0.9;
				}
				else if (n > 10)
				{
					ratio = 1 - 0.1 * (n - 10) / 10;
				}

				ratio = ratio * ratio * ratio;
			}

			return ratio;
		}

		/// <summary>
		/// The division count is the rounded length / elementSize, at least 1; length 2.3 with size
		/// 0.5 gives 5 parts, delta 0.2 and 4 interior nodes. Unlike AddNodesGenerated,
		/// imperfections are passed to each node instead of shifting the segment.
		/// </summary>
		public void GetNodesFromSegment(ISegment3D segment, IList<IPoint3D> analysisNodes, IList<IPoint3D> segNodes, double elementSize, bool lastNode, IEnumerable<IInitialImperfectionOfPoint> initialImperfections)
		{
			// number of nodes per segment has to be multiplied by integer
			// 0 : multiply integer by 1
			int n = (int)Math.Round(GeomOperation.GetLength(segment) / elementSize);
			if (n < 1)
			{
				n = 1;
			}

			double delta = 1.0 / n;
			double t = 0;
			IPoint3D pInter = new Point3D();

			// first and last node in segment are taken from the beginning
			segNodes.Add(CreateAnalysisNode(segment.StartPoint, initialImperfections));
			for (int i = 1; i < n; i++)
			{
				t += delta;
				//The normalized [0, 1] position of a point. (t = 0 when the point is the same as the segments startPoint and t = 1 when it is the same
				if (GeomOperation.GetPointOnSegment(segment, t, ref pInter))
				{
					AddNodeGenerated(pInter, analysisNodes, segNodes, initialImperfections);
				}
			}

			// The end point is added only when lastNode is true; the start point is always added,
			// without a new id.
			if (lastNode)
			{
				segNodes.Add(CreateAnalysisNode(segment.EndPoint, initialImperfections));
			}
		}

		/// <summary>
		/// Resets all shared counters; originElemen1DId starts at 1000000, the others at 1.
		/// </summary>
		private void InitializeIds()
		{
			originElemen1DId = 1000000;
			lastCord2RId = 1;
			lastElemen1DId = 1;
			lastElementListId = 1;
			lastMaterialId = 1;
			rbeID = 1;
			lastPropertyId = 1;
		}

		/// <summary>
		/// Ties each DOF of depNode to a weighted sum of DOFs of the nodes in stiffWeightsNodes,
		/// using ForceZ as each node's weight. Each MPC gets coefficient −1 on the dependent DOF
		/// plus the weighted terms. Only DOFs in the chosen constraint set take part, and any
		/// MpcType outside the switch yields an empty list.
		/// </summary>
		public static IList<IMpc> CreateMpc(IPoint3D depNode, IPoint3D transformedNoden, IList<ForceInNode> stiffWeightsNodes, IAnalysisModel analysisModel, IDictionary<int, Matrix44> nodeLcss, MpcType mpcType = MpcType.Full3D)
		{
			IList<IMpc> mpcs = new List<IMpc>();
			Point3D pTransformedNodeN = new Point3D(transformedNoden);
			Vector3D vDN = (Vector3D)GeomOperation.Subtract(depNode, pTransformedNodeN); // dependant node - transformed node n
			GenMatrix vDNmatrix = new GenMatrix(3, 3);
			vDNmatrix.Matrix[0][0] = 0.0;
			// This block holds the transposed cross-product matrix of vDN. Multiplying it by
			// rotations gives rotation × vDN: row 0 is θy·vz − θz·vy. Placed in the upper-right of
			// AH, it adds the translation a rotation of node N causes at the dependent node.
			vDNmatrix.Matrix[0][1] = vDN.DirectionZ;
			vDNmatrix.Matrix[0][2] = -vDN.DirectionY;
			vDNmatrix.Matrix[1][0] = -vDN.DirectionZ;
			vDNmatrix.Matrix[1][1] = 0.0;
			vDNmatrix.Matrix[1][2] = vDN.DirectionX;
			vDNmatrix.Matrix[2][0] = vDN.DirectionY;
			vDNmatrix.Matrix[2][1] = -vDN.DirectionX;
			vDNmatrix.Matrix[2][2] = 0.0;
			GenMatrix AH = new GenMatrix(6, 6); // matrix of H constraints for one node N
			AH.Matrix[0][0] = 1;
			AH.Matrix[1][1] = 1;
			AH.Matrix[2][2] = 1;
			for (int i = 0; i < 3; i++)
			{
				for (int j = 0; j < 3; j++)
				{
					AH.Matrix[i][j + 3] = vDNmatrix.Matrix[i][j];
				}
			}

			AH.Matrix[3][3] = 1;
			AH.Matrix[4][4] = 1;
			AH.Matrix[5][5] = 1;
			IDictionary<int, GenMatrix> HdnGenMatrices = new Dictionary<int, GenMatrix>(stiffWeightsNodes.Count);
			foreach (ForceInNode forceInNode in stiffWeightsNodes)
			{
				// Each node gets its own copy. Its diagonal blocks may be replaced by that node's
				// local axes, and the whole copy is scaled by the node's weight.
				GenMatrix m44 = new GenMatrix(AH);
				//update matrix to local coordinate system 
				UpdateToLocal(m44, forceInNode.IdNode, nodeLcss);
				m44.Multiply(forceInNode.ForceZ);
				HdnGenMatrices.Add(forceInNode.IdNode, m44);
			}

			HashSet<int> constrainingDof = new HashSet<int>();
			switch (mpcType)
			{
				case MpcType.Full3D:
					// Full3D constrains all six DOFs, Solid3D only translations 1–3, and Wall2D
					// the in-plane translations 1 and 2 plus rotation 6.
					constrainingDof.Add(0);
					constrainingDof.Add(1);
					constrainingDof.Add(2);
					constrainingDof.Add(3);
					constrainingDof.Add(4);
					constrainingDof.Add(5);
					break;
				case MpcType.Solid3D:
					constrainingDof.Add(0);
					constrainingDof.Add(1);
					constrainingDof.Add(2);
					break;
				case MpcType.Wall2D:
					constrainingDof.Add(0);
					constrainingDof.Add(1);
					constrainingDof.Add(5);
					break;
			}

			for (int dof = 0; dof < 6; dof++)
			{
				int depNodeId = (depNode as IModelItem).Id;
				IMpc mpc = new Mpc();
				((IAnalysisElemBase)mpc).ID = 1;
				if (constrainingDof.Contains(dof))
				{
					mpc.AddPointConstrain((depNode as IModelItem).Id, dof + 1, -1);
				}

				bool dependNodeUsed = true;
				foreach (KeyValuePair<int, GenMatrix> stiffWeightNodeH in HdnGenMatrices)
				{
					for (int dofn = 0; dofn < 6; dofn++)
					{
						double coefficient = stiffWeightNodeH.Value.Matrix[dof][dofn];
						if (!coefficient.IsEqual(0.0, 1.0e-8))
						{
							// Terms are kept only for constrained DOFs with a coefficient above
							// 1e-8. If the dependent node appears among the weighted nodes with
							// such a term, that row is dropped.
							if (constrainingDof.Contains(dofn))
							{
								mpc.AddPointConstrain(stiffWeightNodeH.Key, dofn + 1, coefficient);
								if (depNodeId == stiffWeightNodeH.Key)
								{
									dependNodeUsed = false;
								}
							}
						}
					}
				}

				// Rows with no terms at all, such as rotation rows under Solid3D, are not added.
				if (dependNodeUsed && mpc.GridPoints.Any())
				{
					analysisModel.Mpcs.Add(mpc);
					mpcs.Add(mpc);
				}
			}

			return mpcs;
		}

		/// <summary>
		/// Leaves the identity diagonal blocks unchanged when there is no LCS map or no entry for
		/// the node. Otherwise it writes the node's X, Y and Z axis directions as the columns of
		/// both 3×3 diagonal blocks.
		/// </summary>
		private static void UpdateToLocal(GenMatrix aa, int idnode, IDictionary<int, Matrix44> nodeLcss)
		{
			if (nodeLcss == null)
			{
				return;
			}

			Matrix44 matrix44;
			if (nodeLcss.TryGetValue(idnode, out matrix44))
			{
				aa.Matrix[0][0] = matrix44.AxisX.DirectionX;
				aa.Matrix[1][0] = matrix44.AxisX.DirectionY;
				aa.Matrix[2][0] = matrix44.AxisX.DirectionZ;
				aa.Matrix[0][1] = matrix44.AxisY.DirectionX;
				aa.Matrix[1][1] = matrix44.AxisY.DirectionY;
				aa.Matrix[2][1] = matrix44.AxisY.DirectionZ;
				aa.Matrix[0][2] = matrix44.AxisZ.DirectionX;
				aa.Matrix[1][2] = matrix44.AxisZ.DirectionY;
				aa.Matrix[2][2] = matrix44.AxisZ.DirectionZ;
				aa.Matrix[3][3] = matrix44.AxisX.DirectionX;
				aa.Matrix[4][3] = matrix44.AxisX.DirectionY;
				aa.Matrix[5][3] = matrix44.AxisX.DirectionZ;
				aa.Matrix[3][4] = matrix44.AxisY.DirectionX;
				aa.Matrix[4][4] = matrix44.AxisY.DirectionY;
				aa.Matrix[5][4] = matrix44.AxisY.DirectionZ;
				aa.Matrix[3][5] = matrix44.AxisZ.DirectionX;
				aa.Matrix[4][5] = matrix44.AxisZ.DirectionY;
				aa.Matrix[5][5] = matrix44.AxisZ.DirectionZ;
			}
		}

		/// <summary>
		/// Get text for warnings
		/// </summary>
		protected string ButtWeldWarning()
		{
			return Properties.Resources.ButtWeldWarning;
		}

		/// <summary>
		/// Like the other getters in this region, this only returns a string from the project
		/// resources.
		/// </summary>
		protected string FireAnalysisInterruption()
		{
			return Properties.Resources.FireAnalysisInterruption;
		}

		protected string ReductionFactor()
		{
			return Properties.Resources.ReductionFactor;
		}

		protected string WeldText()
		{
			return Properties.Resources.Weld;
		}

		protected string BoltText()
		{
			return Properties.Resources.Bolt;
		}

		protected string PlateText()
		{
			return Properties.Resources.Plate;
		}

		protected string TemperatureText()
		{
			return Properties.Resources.Temperature;
		}

		protected string ExceedStandardRange()
		{
			return Properties.Resources.ExceedStandardRange;
		}

		protected string YieldStrength()
		{
			return Properties.Resources.YieldStrength;
		}

		#endregion
		
		/// <summary>
		/// First adds the tendon positions. It then scans consecutive positions on the segment and
		/// subdivides any gap longer than ElementSize / 1.5 into round(gap / ElementSize) parts.
		/// With length 10, positions 0.2 and 0.8 and ElementSize 1, the gap is 6, and 0.3 to 0.7
		/// are added.
		/// </summary>
		public void AddMeshPositionsTendons(IStructuralModel structuralModel, IDictionary<ISegment3D, IList<BindedPointPosition>> elementRelativePositions, IDictionary<IElement1D, IList<double>> elemTendonPoss)
		{
			int n = structuralModel.AnalysisModelSetupData.NumFemElem1D;
			double l = structuralModel.AnalysisModelSetupData.ElementSize;
			double k = 1.5;
			foreach (KeyValuePair<IElement1D, IList<double>> kvpTPol in elemTendonPoss)
			{
				IElement1D elem = kvpTPol.Key;
				IList<BindedPointPosition> listBpp = null;
				foreach (double pol in kvpTPol.Value)
				{
					AddRelPosition(n, elem.LineSegment, pol, null, elementRelativePositions);
				}

				IList<double> added = new List<double>();
				if (elementRelativePositions.TryGetValue(elem.LineSegment, out listBpp))
				{
					double length = GeomOperation.GetLength(elem.LineSegment);
					for (int bppIdx = 0; bppIdx < (listBpp.Count - 1); bppIdx++)
					{
						double sPos = length * listBpp[bppIdx].Position;
						double nPos = length * listBpp[bppIdx + 1].Position;
						double dif = nPos - sPos;
						// A gap of 0.7 with size 1 passes this test, but cs is 1, so the first
						// candidate lands on nPos and nothing is added.
						if (l < dif * k)
						{
							double cs = Math.Round(dif / l);
							double d = (dif) / cs;
							double pom = sPos + d;
							// Candidates stop 0.01 before the next position so that the existing
							// point is not duplicated.
							while (pom < (nPos - 0.01))
							{
								double po = pom / length;
								added.Add(po);
								pom += d;
							}
						}
					}
				}

				// New positions are gathered in a separate list and added only after the scan over
				// listBpp has finished.
				foreach (double pol in added)
				{
					AddRelPosition(n, elem.LineSegment, pol, null, elementRelativePositions);
				}
			}
		}

		/// <summary>
		/// Adds only the given tendon positions, without subdividing the gaps between them.
		/// </summary>
		public void AddMeshPositionsTendonsToMesh(IStructuralModel structuralModel, IDictionary<ISegment3D, IList<BindedPointPosition>> elementRelativePositions, IDictionary<IElement1D, IList<double>> elemTendonPoss)
		{
			int n = structuralModel.AnalysisModelSetupData.NumFemElem1D;
			var l =  structuralModel.AnalysisModelSetupData.ElementSize;

			foreach (KeyValuePair<IElement1D, IList<double>> kvpTPol in elemTendonPoss)
			{
				IElement1D elem = kvpTPol.Key;

				foreach (double pol in kvpTPol.Value)
				{
					AddRelPosition(n, elem.LineSegment, pol, null, elementRelativePositions);
				}
			}
		}

		/// <summary>
		/// Collects mesh positions from line loads and point loads on lines in the selected load
		/// cases, and from every IPointOnLine in the model. Permanent prestressing cases are left
		/// out unless includeLcPrestressing is true.
		/// </summary>
		public void AddMeshPositions(IStructuralModel structuralModel, IDictionary<ISegment3D, IList<BindedPointPosition>> relPositions, bool includeLcPrestressing = false)
		{
			int n = structuralModel.AnalysisModelSetupData.NumFemElem1D;
			int nVar = structuralModel.AnalysisModelSetupData.NumFemElem1DVariable;
			IEnumerable<ILoadCase> loadCases = structuralModel.ContainerStorage.GetContainer<ILoadCase>().GetElements().Values;
			if (!includeLcPrestressing)
			{
				// Materialized once, because the filtered sequence is enumerated by both merges
				// that follow.
				loadCases = loadCases.Where(lc => !lc.IsPermanentPrestressing).ToList();
			}

			MergeLoadOnLineToMembers1DMesh(loadCases, n, relPositions);
			IEnumerable<IPointLoadOnLine> pointLoadsOnLine = loadCases.SelectMany(lc => lc.PointLoadsOnLine);
			MergePointLoadOnLineToMembers1DMesh(pointLoadsOnLine, n, relPositions);
			IContainer<IPointOnLine> connectionForcesOnLine = structuralModel.ContainerStorage.GetContainer<IPointOnLine>();
			MergePointLoadOnLineToMembers1DMesh(connectionForcesOnLine, n, relPositions);
		}

		/// <summary>
		/// Only elements without tendon positions get evenly spaced positions here. They use
		/// max(NumFemElem1D, round(length / ElementSize)) divisions; length 6 with size 1 and
		/// NumFemElem1D 4 gives steps of 1/6.
		/// </summary>
		public void AddMeshPositionsRest(IStructuralModel structuralModel, IDictionary<ISegment3D, IList<BindedPointPosition>> elementRelativePositions, IDictionary<IElement1D, IList<double>> elemTendonPoss)
		{
			double l = structuralModel.AnalysisModelSetupData.ElementSize;
			IContainer<IElement1D> elements = structuralModel.ContainerStorage.GetContainer<IElement1D>();
			foreach (IElement1D elem in elements)
			{
				// Read again for each element because the previous element may have raised it.
				int n = structuralModel.AnalysisModelSetupData.NumFemElem1D;
				// for every element
				ISegment3D segment = elem.LineSegment;

				if (!elemTendonPoss.ContainsKey(elem))
				{
					double length = GeomOperation.GetLength(segment);
					int numberNodesM = (int)Math.Round(length / l);
					if (n < numberNodesM)
					{
						n = numberNodesM;
					}

					double delta = length / n;
					double d = delta;
					// Positions start at one step in, so relative position 0 is not added by this
					// loop.
					while (d <= length)
					{
						double pol = d / length;
						AddRelPosition(n, segment, pol, null, elementRelativePositions);
						d += delta;
					}
				}
			}
		}
	}
}
