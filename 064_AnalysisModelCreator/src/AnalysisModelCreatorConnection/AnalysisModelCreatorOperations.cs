/*
 * Supplies static helpers that turn a connection joint model into input for a finite-element
 * analysis model and read values back from it. Beam loads are shifted to the analysis origin and
 * scaled against plastic resistances built from cross-section properties and flange-dependent
 * yield strength. Unit line loads placed on plate meshes through AnalysisFreeLoad give nodal
 * weights for section lines and beam positions. Welds are matched for contact, given even/odd
 * element ids from the shared weldStructElem2DStart offset and turned into weld plates. Base
 * plates, anchor grids, filler plates, RBE3 trees, bolt data and stiffness formulas fill out the
 * rest.
 */
using AnalysisModel;
using GALVENO;
using GALVENO.DataModel;
using GALVENO.Geometry3D;
using GALVENO.StructModel.Libraries.Material;
using GALVENO.StructModel.Structure;
using WelmeVan;
using SyneLin.Connections.Data;
using SyneLin.Connections.Model;
using PrideZa.Diagnostics;
using System;
using System.Collections.Generic;
using System.Linq;

namespace AnalysisModelCreatorConnection
{
	public static partial class AnalysisModelCreatorOperations
	{

		/// <summary>
		/// Adaption of beam loads given from client in SyneLin.Connections.Data.InternalForceOnSegmentData that have a different beginning of the coordinate system from
		/// SyneLin.Connections.Model.ConnectedBeam. The origin given from client, from which is the absolute position measured. It can be SyneLin.Connections.Model.ConnectedBeam.BeginNode
		/// or SyneLin.Connections.Model.ConnectedBeam.ReferenceLine.GetPosition(true). <br/>
		/// </summary>
		/// <param name="analysedBeam">Joint model beam that is analysed</param>
		/// <param name="force">Load given by client</param>
		/// <returns>Adapted load</returns>
		public static InternalForceOnSegmentData AdaptLoadImpulsToOrigin(IConnectedBeam analysedBeam, InternalForceOnSegmentData force)
		{
			// The origin comes from LoadBeamAbsPosition, so it is the calculated pin position, 0
			// for loads at the start of the beam, or ForcesAbsPosition.
			double origin = LoadBeamAbsPosition(analysedBeam);

			// A load at Position 1 gets the opposite sign, so the shear moment arm is added for
			// one end and subtracted for the other.
			double signLoadEnd = (force.Position == 1) ? -1 : 1;

			// Example: Qz = 10, origin = 0.2 and Position 0 give addMomentZ = 2; the same load at
			// Position 1 gives -2.
			double addMomentZ = force.Qz * origin * signLoadEnd;
			// The extra minus makes Qy act against Mz: Qy = 5, origin = 0.2 and Position 0 give
			// addMomentY = -1.
			double addMomentY = force.Qy * origin * signLoadEnd * -1;

			// Only N, the shears, the moments and the two positions are copied, so ForceIn and
			// BeamSegmentId stay at their defaults in the returned object.
			InternalForceOnSegmentData origins = new InternalForceOnSegmentData
			{
				N = force.N,
				Qy = force.Qy,
				Qz = force.Qz,
				Mx = force.Mx,
				My = force.My + addMomentZ,
				Mz = force.Mz + addMomentY,
				Position = force.Position,
				AbsPosition = force.AbsPosition
			};

			return origins;
		}

		/// <summary>
		/// Reads the nonlinear bending material of the first FE element of a weld's 2D members. It
		/// returns Epmax together with Limit + Hardening * Epmax, and (1, 1) when no element,
		/// pshell or material is found.
		/// </summary>
		public static Tuple<double, double> WeldLimit(int weldStructId, IAnalysisModel analysisModel)
		{
			IList<IFemElement2D> fels;
			if (analysisModel.MapStructuralElem2D.TryGetValue(weldStructId, out fels) && fels.Any())
			{
				// The dictionaries are rebuilt on every call, and ToDictionary throws if two
				// pshells or two materials share an ID.
				var pshells = analysisModel.PshellsItf.ToDictionary(c => c.ID, c => c);
				var materialsNel = analysisModel.MaterialsNel.ToDictionary(c => c.ID, c => c);
				if (pshells.TryGetValue(fels.FirstOrDefault().IdPshell, out IPshell pshell)
					&& materialsNel.TryGetValue(pshell.IdMaterialBending, out IMaterialNonlinearity matNel))
				{
					// Example: Hardening = 0.5, Epmax = 0.05 and Limit = 1 give tokenE = 0.025 and
					// esp1 = 1.025.
					double tokenE = matNel.Hardening * matNel.Epmax;
					double esp1 = matNel.Limit + tokenE;

					return new Tuple<double, double>(matNel.Epmax, esp1);
				}
			}
			return new Tuple<double, double>(1, 1);
		}

		/// <summary>
		/// Returns the fillet welds, plain or intermittent, that share a location with any
		/// partial-penetration bevel weld in the list. A fillet weld is added once for each
		/// partial-penetration weld it matches, so it can appear more than once.
		/// </summary>
		public static IList<IWeld> WeldsWithContact(IList<IWeld> welds)
		{
			IList<IWeld> retVal = new List<IWeld>();

			IList<IWeld> filletWelds = new List<IWeld>();
			IList<IWeld> partialPenetrationWelds = new List<IWeld>();

			foreach (IWeld weld in welds)
			{
				// The partial-penetration test comes first, so a weld carrying both flags is only
				// treated as partial penetration.
				if (weld.WeldType.HasFlag(WeldTypeCode.PartialPenetrationBevelWeld))
				{
					partialPenetrationWelds.Add(weld);
					continue;
				}
				else if (weld.WeldType.IsFillet() || weld.WeldType.HasFlag(WeldTypeCode.IntermittentFilletWeld))
				{
					filletWelds.Add(weld);
					continue;
				}
			}

			// Every pair is compared, which is quadratic in the number of welds; the direction of
			// each WeldsCommoLocation call is partial-penetration weld first.
			foreach (IWeld ppw in partialPenetrationWelds)
			{
				foreach (IWeld filW in filletWelds)
				{
					if (WeldsCommoLocation(ppw, filW))
					{
						retVal.Add(filW);
					}
				}
			}
			return retVal;
		}

		/// <summary>
		/// Gives true only when both lines of both welds are equal within 0.0001. Two intermittent
		/// welds then also need a segment start or end of wld1 to lie strictly inside a segment of
		/// wld0. In every other case every connected part of wld0 must also be a part of wld1. The
		/// test is not symmetric.
		/// </summary>
		public static bool WeldsCommoLocation(IWeld wld0, IWeld wld1)
		{
			if (GeomOperation.IsEqual(wld0.Geometry.Line1, wld1.Geometry.Line1, 0.0001) && GeomOperation.IsEqual(wld0.Geometry.Line2, wld1.Geometry.Line2, 0.0001))
			{
				if (wld0.WeldType.HasFlag(WeldTypeCode.IntermittentFilletWeld) && wld1.WeldType.HasFlag(WeldTypeCode.IntermittentFilletWeld))
				{
					// The casts assume that a weld carrying the intermittent flag also implements
					// IIntermittentWeld.
					IWeldGeometry wd0 = (wld0 as IIntermittentWeld).GetIntermittentSegments();
					IWeldGeometry wd1 = (wld1 as IIntermittentWeld).GetIntermittentSegments();

					int countWd0 = wd0.Line1.Count;
					int countWd1 = wd1.Line1.Count;

					for (int i = 0; i < countWd0; i++)
					{
						ISegment3D seg0 = wd0.Line1[i];

						for (int j = 0; j < countWd1; j++)
						{
							ISegment3D seg1 = wd1.Line1[j];

							double param = 0;
							// param is the position along seg0; requiring 1e-9 < param < 1 leaves
							// out points lying exactly on seg0's start or end, so segments that
							// only touch do not count.
							if (GeomOperation.IsPointOnSegment(seg0, seg1.StartPoint, ref param) && param.CompareTo(1e-9) > 0 && param.CompareTo(1) < 0)
							{
								return true;
							}

							if (GeomOperation.IsPointOnSegment(seg0, seg1.EndPoint, ref param) && param.CompareTo(1e-9) > 0 && param.CompareTo(1) < 0)
							{
								return true;
							}
						}
					}
				}
				else if (wld0.ConnectedParts.Any())
				{
					int sumCount = 0;
					foreach (var aa in wld0.ConnectedParts)
					{
						if (wld1.ConnectedParts.Contains(aa))
						{
							sumCount++;
						}
					}

					// Count() is taken over wld0 itself, so a part listed twice in wld0 must be
					// found twice in wld1 for the counts to agree.
					return (sumCount == wld0.ConnectedParts.Count());
				}
			}
			return false;
		}

		/// <summary>
		/// Gets the analysed beam. In analysis model the beam glue elements will be created only for this beam. The other parts of model are according to purpose only loaded
		/// </summary>
		/// <param name="connectionModel">Connection joint model</param>
		/// <returns>Joint model beam that is analysed</returns>
		public static IConnectedBeam GetAnalysedBeam(IConnectionModel connectionModel)
		{
			// Beams are scanned in dictionary order and the first one that passes is returned. It
			// must not be a rod by type or by IsRod, must have SupportedEdges, must sit at 0 or 1
			// on its reference line within 0.001, and must not be a bearing member. When none
			// passes, the result is null.
			foreach (KeyValuePair<int, IConnectedBeam> entry in connectionModel.Beams)
			{
				if (entry.Value.BeamType != BeamType.Rod && !entry.Value.IsRod() && entry.Value.SupportedEdges != null)
				{
					if (entry.Value.PositionOnRefLine.IsEqual(0, 0.001) || entry.Value.PositionOnRefLine.IsEqual(1, 0.001))
					{
						if (!entry.Value.IsBearingMember)
						{
							return entry.Value;
						}
					}
				}
			}

			return null;
		}

		/// <summary>
		/// Uses the plate's Assembly when that is a connected beam. Otherwise the plate is looked
		/// up by UniqueId among every beam's plates, and null is returned when nothing matches.
		/// </summary>
		public static IConnectedBeam GetPlateBeam(IPlate beamPlate, IConnectionModel connectionModel)
		{
			IConnectedBeam retVal = beamPlate.Assembly as IConnectedBeam;
			if (retVal == null)
			{
				foreach (KeyValuePair<int, IConnectedBeam> entry in connectionModel.Beams)
				{
					foreach (KeyValuePair<int, IPlate> je in entry.Value.Plates)
					{
						if (je.Value.UniqueId == beamPlate.UniqueId)
						{
							return entry.Value;
						}
					}
				}
			}
			return retVal;
		}

		/// <summary>
		/// Turns force values given as fractions of resistance into absolute forces. Each component
		/// is multiplied by the safety factor times the matching plastic resistance. Mx is copied
		/// unchanged, and a beam whose material is not steel gets an unscaled copy.
		/// </summary>
		public static InternalForceOnSegmentData CalculatePercentage(InternalForceOnSegmentData forceOnSegments, IConnectedBeam beam, ICodeBridge codeBridge)
		{
			InternalForceOnSegmentData retVal = new InternalForceOnSegmentData
			{
				AbsPosition = forceOnSegments.AbsPosition,
				ForceIn = forceOnSegments.ForceIn,
				BeamSegmentId = forceOnSegments.BeamSegmentId,
				Mx = forceOnSegments.Mx,
				My = forceOnSegments.My,
				Mz = forceOnSegments.Mz,
				N = forceOnSegments.N,
				Position = forceOnSegments.Position,
				Qy = forceOnSegments.Qy,
				Qz = forceOnSegments.Qz
			};

			if (beam.Material is IMatSteel matSteel)
			{
				// fy depends on the flange thickness, so the safety factor and every plastic
				// resistance below use the same thickness-reduced yield strength.
				double fy = GetYieldStrengthAccordingToBeamFlangeThickness(beam);
				double safetyFactor = codeBridge.GetMaterialSafetyFactorForYieldStrength(matSteel, fy);
				double nRes = safetyFactor * Npl(beam);
				double qyRes = safetyFactor * Vply(beam);
				double qzRes = safetyFactor * Vplz(beam);
				// Components 4 and 5 are the two bending axes in Mpl; Mpl swaps them for sections
				// rotated by 90 degrees.
				double myRes = safetyFactor * Mpl(beam, 4);
				double mzRes = safetyFactor * Mpl(beam, 5);

				// Example: N = 0.5, safetyFactor = 0.9 and Npl = 1000 give N = 0.5 * 900 = 450.
				retVal.N *= nRes;
				retVal.Qy *= qyRes;
				retVal.Qz *= qzRes;
				retVal.My *= myRes;
				retVal.Mz *= mzRes;
			}

			return retVal;
		}

		/// <summary>
		/// Inverse of CalculatePercentage: each absolute component is divided by the resistance
		/// that CalculatePercentage gives for a unit load, which yields a fraction. Mx is left as
		/// given.
		/// </summary>
		public static InternalForceOnSegmentData CalculateForce(InternalForceOnSegmentData forceOnSegments, IConnectedBeam beam, ICodeBridge codeBridge)
		{
			// Passing ones through CalculatePercentage returns safetyFactor times each resistance;
			// for non-steel beams these stay 1, so the input comes back unchanged.
			InternalForceOnSegmentData unitResistance = CalculatePercentage(new InternalForceOnSegmentData
			{
				N = 1,
				Qy = 1,
				Qz = 1,
				Mx = 1,
				My = 1,
				Mz = 1
			}, beam, codeBridge);

			InternalForceOnSegmentData retVal = new InternalForceOnSegmentData
			{
				AbsPosition = forceOnSegments.AbsPosition,
				ForceIn = forceOnSegments.ForceIn,
				BeamSegmentId = forceOnSegments.BeamSegmentId,
				Mx = forceOnSegments.Mx,
				My = forceOnSegments.My,
				Mz = forceOnSegments.Mz,
				N = forceOnSegments.N,
				Position = forceOnSegments.Position,
				Qy = forceOnSegments.Qy,
				Qz = forceOnSegments.Qz
			};

			// Example: N = 450 with a unit resistance of 900 gives 0.5. A zero resistance would
			// give infinity or NaN.
			retVal.N = retVal.N / unitResistance.N;
			retVal.Qy = retVal.Qy / unitResistance.Qy;
			retVal.Qz = retVal.Qz / unitResistance.Qz;
			retVal.My = retVal.My / unitResistance.My;
			retVal.Mz = retVal.Mz / unitResistance.Mz;

			return retVal;
		}

		/// <summary>
		/// Returns the contact thickness from the first anchor grid that uses shear iron transfer
		/// on the beam's base plate and has a base plate contact. In all other cases it returns 0.
		/// </summary>
		public static double GroudingThickness(IConnectionModel connectionModel, IConnectedBeam beam)
		{
			double retVal = 0;
			// The base plate is matched by reference in the loop below; when ConnectedBasePlate
			// finds none, only grids without a base plate could match.
			IPlate basePlate = ConnectedBasePlate(connectionModel, beam);
			foreach (IAnchorGrid item in GetBasePlateAnchorings(connectionModel))
			{
				if (item.ShearForceTransfer == ShearForceTransferMethods.ShearIron && item.BasePlate == basePlate && item.BasePlateContact != null)
				{
					return item.BasePlateContact.Thickness;
				}
			}

			return retVal;
		}

		/// <summary>
		/// Searches for a weld with exactly two connected parts whose second part is a plate of the
		/// beam, and returns the weld's first part as the base plate. That result is null when the
		/// first part is not a plate, and null is also returned when no weld matches.
		/// </summary>
		public static IPlate ConnectedBasePlate(IConnectionModel connectionModel, IConnectedBeam beam)
		{
			foreach (KeyValuePair<int, IPlate> plate in beam.Plates)
			{
				foreach (KeyValuePair<int, IWeld> weld in connectionModel.Welds)
				{
					if (weld.Value.ConnectedParts.Count() == 2)
					{
						IPlate baseplate = weld.Value.ConnectedParts[0] as IPlate;
						if ((weld.Value.ConnectedParts[1] as IPlate)?.UniqueId == plate.Value.UniqueId)
						{
							return baseplate;
						}
					}
				}
			}
			return null;
		}

		/// <summary>
		/// True as soon as any connected part of the grid has a timber plate material; a null grid
		/// gives false.
		/// </summary>
		public static bool IsTimberGrid(IBoltGrid grid)
		{
			if (grid != null)
			{
				foreach (IConnectorGridPart item in grid.ConnectedParts)
				{
					if (item.Plate.Material is IMatTimber)
					{
						return true;
					}
				}
			}

			return false;
		}

		/// <summary>
		/// Gets the frictional contacts. Check from analysis model to contact list, because only contacts that are needed are in analysis model and can be used for guide the mesh
		/// </summary>
		/// <param name="analysisModel">Analysis model</param>
		/// <returns>IList&lt;System.Int32&rt;.List of contact plates</returns>
		public static IList<int> GetContactList(IAnalysisModel analysisModel)
		{
			// Both ids of every contact pair are added, so a plate in several pairs appears
			// several times and the order follows MapContactPairs.
			IList<int> contactPlates = new List<int>();
			foreach (Tuple<int, int> contPair in analysisModel.MapContactPairs)
			{
				contactPlates.Add(contPair.Item1);
				contactPlates.Add(contPair.Item2);
			}
			return contactPlates;
		}

		/// <summary>
		/// Beam with the hollow section has wall thickness as a cap flange.
		/// </summary>
		/// <returns>if there is a bearing member with hollow section</returns>
		public static bool BearingHollow(IConnectionModel connectionModel)
		{
			// Only the first bearing member found decides; later bearing members are not looked
			// at.
			foreach (var entry in connectionModel.Beams)
			{
				if (entry.Value.IsBearingMember)
				{
					return entry.Value.IsHollowSection();
				}
			}

			return false;
		}

		/// <summary>
		/// If analysis should be geometrical non-linear analysis. It is used for calculation of required rotational capacity
		/// </summary>
		/// <param name="connectionModel">Connection joint model</param>
		/// <param name="analysisModel">Analysis model</param>
		/// <param name="evnoroMode">Indicator if model creation is run in devOptions parametrisation mode</param>
		public static bool AnalysisGNL(IConnectionModel connectionModel, IAnalysisModel analysisModel, bool evnoroMode)
		{
			// In evnoroMode with mesh setup data, AnalysisAllGNL forces true; otherwise the
			// AnalysisGNL flag is used only for hollow bearing members. Outside that mode a hollow
			// bearing member alone selects the AnalysisGNL flag, which reads MeshSetupData without
			// a null check.
			bool retVal = false;
			bool bearHollow = BearingHollow(connectionModel);
			if (evnoroMode && analysisModel.MeshSetupData != null)
			{
				if (analysisModel.MeshSetupData.AnalysisAllGNL)
				{
					retVal = true;
				}
				else if(bearHollow)
				{
					retVal = analysisModel.MeshSetupData.AnalysisGNL;
				}
			}
			else if (bearHollow)
			{
				retVal = analysisModel.MeshSetupData.AnalysisGNL;
			}
			return retVal;
		}

		/// <summary>
		/// Builds the FE coordinate system of a plate from the plate's region matrix.
		/// </summary>
		public static IMatrix44 GetCoordSystemFE(IPlate plate)
		{
			Matrix44 plt_lcs = GeomOperation.MatrixRegion(plate.Geometry);
			Vector3D z_axe = new Vector3D(0, 0, 1);
			// When the plate normal is collinear with global Z (either sense, within 1e-6), global
			// axes at the plate's region origin replace the local ones, so horizontal plates share
			// one fixed orientation.
			if (GeomOperation.IsCollinear(plt_lcs.AxisZ, z_axe, 1e-6))
			{
				return new Matrix44(plt_lcs.Origin, new Vector3D(1, 0, 0), new Vector3D(0, 1, 0), new Vector3D(0, 0, 1));
			}
			else
			{
				// A new Matrix44 built from the region matrix is returned for every other plate.
				return new Matrix44(plt_lcs);
			}
		}

		/// <summary>
		/// For each piece of a section line cut to about the given size, returns nodal weights on
		/// the plate's mesh. The mesh is extended by the meshes of the closeArcs plates, and each
		/// piece carries a unit total line load.
		/// </summary>
		public static IDictionary<ISegment3D, IList<ForceInNode>> GetNodeWeightSection(IAnalysisModel analysisModel, IPlate plate, IList<IPlate> closeArcs, IPolyLine3D sectionLine, double size)
		{
			IDictionary<ISegment3D, IList<ForceInNode>> retVal = new Dictionary<ISegment3D, IList<ForceInNode>>();
			AnalysisModelCreator.ConnectionAnalysisDispatch analysisModelDispatch = new AnalysisModelCreator.ConnectionAnalysisDispatch();
			if (analysisModel.MapStructuralElem2D.TryGetValue(plate.UniqueId, out IList<IFemElement2D> listElems))
			{
				// The element list is copied because AddElements appends to it; the list stored in
				// MapStructuralElem2D is not extended.
				IList<IFemElement2D> listElemsM = new List<IFemElement2D>(listElems);
				IList<IPoint3D> analysisNode = AnalysisModelOperation.MemberNodes(listElemsM, analysisModel);
				IPolyLine3D divideSeg =  GeomOperation.GetDividedSegments(sectionLine, size);
				// Mesh nodes are moved into the plate's LCS because the line loads below are given
				// in local coordinates too.
				IList<IPoint3D> analysisNodeSection = analysisModelDispatch.CreateTransformedNodesForRegion(analysisNode, plate.LCS);

				foreach(IPlate plateArc in closeArcs)
				{
					if (analysisModel.MapStructuralElem2D.TryGetValue(plateArc.UniqueId, out IList<IFemElement2D> listElemsAr))
					{
						IList<IPoint3D> analysisNodeArc = AnalysisModelOperation.MemberNodes(listElemsAr, analysisModel);
						IList<IPoint3D> regionNodesArc = analysisModelDispatch.CreateTransformedNodesForRegion(analysisNodeArc, plate.LCS);
						// Arc plate nodes are moved into the main plate's LCS as well, so all
						// nodes lie in one local frame before the solver is built.
						AddElements(analysisNodeSection, listElemsM, regionNodesArc, listElemsAr);
					}
				}
				AnalysisFreeLoad al = new AnalysisFreeLoad(analysisNodeSection, listElemsM, 2);
				// A solver error leaves the result empty, but memory is still released below.
				if (al.GetErrNum() == 0)
				{
					foreach (var si in divideSeg.Segments)
					{
						// Pieces shorter than 1e-4 are skipped to avoid dividing by a near-zero
						// length.
						if (GeomOperation.GetLength(si) > 1e-4)
						{
							IPoint3D st = plate.LCS.TransformToLCS(si.StartPoint);
							IPoint3D en = plate.LCS.TransformToLCS(si.EndPoint);

							// Intensity 1/length makes the total load 1 per piece: a piece 0.05
							// long gets 20, and 20 * 0.05 = 1.
							double valLoad = 1 / GeomOperation.GetLength(si);
							al.AddLineLoad(st, en, valLoad, valLoad, loadCase: 0);

							var retList = al.GetAnalysedLoad(0);
							// When the analysed ForceX values sum to less than 0.1 of that unit
							// load, the piece counts as not carried by this mesh and its weights
							// are all set to 0.
							if (SumaWeight(retList) < 0.1)
							{
								SetZeroWeights(retList);
							}
							retVal.Add(si, retList);

							// Load case 0 is cleared after each piece so that loads do not add up
							// from one piece to the next.
							al.ResetAll(0);
						}
					}
				}

				al.ReleaseMem();
			}


			return retVal;
		}

		/// <summary>
		/// Sets ForceX to zero on every node in place; the list keeps its nodes, so the section
		/// piece still has an entry.
		/// </summary>
		private static void SetZeroWeights(IList<ForceInNode> nodalForceX)
		{
			foreach (var item in nodalForceX)
			{
				item.ForceX = 0;
			}
		}

		/// <summary>
		/// Sum of ForceX over all nodes; GetNodeWeightSection compares it with 0.1.
		/// </summary>
		private static double SumaWeight(IList<ForceInNode> nodalForceX)
		{
			double retVal = 0;
			foreach (var item in nodalForceX)
			{
				retVal += item.ForceX;
			}
			return retVal;
		}
		/// <summary>
		/// Merges an arc plate's nodes and elements into the main lists in place. Nodes are skipped
		/// when their Node Id is already present, but every element is appended without that check.
		/// </summary>
		private static void AddElements(IList<IPoint3D> analysisNode, IList<IFemElement2D> listElems,
			IList<IPoint3D> analysisNodeArc, IList<IFemElement2D> listElemsArc)
		{
			// Each point must be a Node, or the cast gives null and reading Id throws.
			IList<int> idPoints = analysisNode.Select(b => (b as Node).Id).ToList();
			foreach (var asn in analysisNodeArc)
			{
				if (!idPoints.Contains((asn as Node).Id))
				{
					analysisNode.Add(asn);
				}
			}

			listElems.AddRange(listElemsArc);
		}

		/// <summary>
		/// Returns loads to the arc plates from section line. Loads are divided to project to axes x, y, z for every position
		/// on beam
		/// </summary>
		/// <param name="beam">Connection model beam</param>
		/// <returns>IDictionary&lt;System.Int32, IList&lt;IList&lt;ForceInNode&gt;&gt;&gt;.
		/// Dictionary - Key - plate id
		/// Value - collection of collection loads. Count of all collections is same as positions on beam. In every collection are loads
		/// to nodes for
		/// every arc plate that is indentified by plate id.</returns>
		public static IDictionary<int, IList<IList<ForceInNode>>> GetNodeWeightSection(IAnalysisModel analysisModel, IConnectedBeam beam, IEnumerable<double> absPositions)
		{
			// Results are keyed by plate UniqueId. Each plate's list gets one entry per absolute
			// position, in the order given, as long as the solver starts without error.
			IDictionary<int, IList<IList<ForceInNode>>> retVal = new Dictionary<int, IList<IList<ForceInNode>>>();
			AnalysisModelCreator.ConnectionAnalysisDispatch analysisModelDispatch = new AnalysisModelCreator.ConnectionAnalysisDispatch();
			foreach (var plate in beam.Plates)
			{
				if (analysisModel.MapStructuralElem2D.TryGetValue(plate.Value.UniqueId, out IList<IFemElement2D> listElems))
				{
					IList<IList<ForceInNode>> listValues = new List<IList<ForceInNode>>();
					retVal.Add(plate.Value.UniqueId, listValues);
					// Plates with no FE elements are left out of the result entirely.
					IList<IPoint3D> analysisNode = AnalysisModelOperation.MemberNodes(listElems, analysisModel);
					Polygon3D regPl = plate.Value.Geometry.Outline.Convert();
					IList<IPoint3D> regionNodes = analysisModelDispatch.CreateTransformedNodesForRegion(analysisNode, plate.Value.LCS);

					AnalysisFreeLoad al = new AnalysisFreeLoad(regionNodes, listElems, 2);
					if (al.GetErrNum() == 0)
					{
						foreach (double abs in absPositions)
						{
							// The beam LCS is copied and its origin moved to abs along the beam
							// axis, so the cutting plane below lies across the beam at that
							// position.
							Matrix44 mtr = new Matrix44(beam.LCS);
							IPoint3D vecDown = mtr.TransformToGCS(new Point3D(abs, 0, 0));
							mtr.Origin = vecDown;
							
							// The plane goes through the moved origin with the beam's X axis as
							// its normal; its intersection with the plate outline gives the
							// section line on this plate.
							var myPol = regPl.GetIntersection(new Plane3D(mtr.Origin.ToMediaPoint(), mtr.AxisX.ToMediaVector()));
							if (myPol.Count > 0)
							{
								// Only the first intersection segment is used, even when the
								// outline is cut more than once.
								System.Windows.Media.Media3D.Point3D startBot = myPol.FirstOrDefault().P1;
								System.Windows.Media.Media3D.Point3D endBot = myPol.FirstOrDefault().P2;

								IPoint3D startBotLoc = plate.Value.LCS.TransformToLCS(startBot).ToIndoPoint3D();
								IPoint3D endBotLoc = plate.Value.LCS.TransformToLCS(endBot).ToIndoPoint3D();

								// Case 0 carries a constant unit load; cases 1 and 2 grow with the
								// beam-local Y and Z coordinates of the ends, which gives
								// lever-arm weights about both axes.
								double valLoad = 1;

								// These are the same end points in the beam section frame, whose Y
								// and Z are the loads used for cases 1 and 2.
								System.Windows.Media.Media3D.Point3D startBotLocBe = mtr.TransformToLCS(startBot);
								System.Windows.Media.Media3D.Point3D endBotLocBe = mtr.TransformToLCS(endBot);

								al.AddLineLoad(startBotLoc, endBotLoc, valLoad, valLoad, loadCase: 0);
								al.AddLineLoad(startBotLoc, endBotLoc, startBotLocBe.Y, endBotLocBe.Y, loadCase: 1);
								al.AddLineLoad(startBotLoc, endBotLoc, startBotLocBe.Z, endBotLocBe.Z, loadCase: 2);

								var retListx = al.GetAnalysedLoad(0);
								var retListy = al.GetAnalysedLoad(1);
								var retListz = al.GetAnalysedLoad(2);

								IList<ForceInNode> listForces = MergeImpuls(retListx, retListy, retListz);
								listValues.Add(listForces);

								// All three load cases are cleared so that the next position
								// starts from empty loads.
								al.ResetAll(0);
								al.ResetAll(1);
								al.ResetAll(2);
							}
							else
							{
								// There is no load to generate because no intersection was detected.
								listValues.Add(new List<ForceInNode>());
							}
						}
					}

					al.ReleaseMem();
				}
			}


			return retVal;
		}

		/// <summary>
		/// Combines three per-node results into one ForceInNode per node id, with ForceX from the
		/// first list, ForceY from the second and ForceZ from the third. A node missing from a list
		/// keeps 0 in that component. ToDictionary throws if one list repeats a node id.
		/// </summary>
		private static IList<ForceInNode> MergeImpuls(IList<ForceInNode> nodalForceX, IList<ForceInNode> nodalForceY, IList<ForceInNode> nodalForceZ)
		{
			IDictionary<int, ForceInNode> retVal = new Dictionary<int, ForceInNode>();
			Dictionary<int, ForceInNode> dictx = nodalForceX.ToDictionary(b => b.IdNode, b => b);
			Dictionary<int, ForceInNode> dicty = nodalForceY.ToDictionary(b => b.IdNode, b => b);
			Dictionary<int, ForceInNode> dictz = nodalForceZ.ToDictionary(b => b.IdNode, b => b);
			foreach (var node in dictx)
			{
				if (retVal.TryGetValue(node.Value.IdNode, out ForceInNode val))
				{
					val.ForceX = node.Value.ForceX;
				}
				else
				{
					ForceInNode valx = new ForceInNode();
					valx.ForceX = node.Value.ForceX;
					valx.IdNode = node.Value.IdNode;
					retVal.Add(node.Value.IdNode, valx);
				}
			}
			foreach (var node in dicty)
			{
				if (retVal.TryGetValue(node.Value.IdNode, out ForceInNode val))
				{
					val.ForceY = node.Value.ForceY;
				}
				else
				{
					ForceInNode valy = new ForceInNode();
					valy.ForceY = node.Value.ForceY;
					valy.IdNode = node.Value.IdNode;
					retVal.Add(node.Value.IdNode, valy);
				}
			}
			foreach (var node in dictz)
			{
				if (retVal.TryGetValue(node.Value.IdNode, out ForceInNode val))
				{
					val.ForceZ = node.Value.ForceZ;
				}
				else
				{
					ForceInNode valz = new ForceInNode();
					valz.ForceZ = node.Value.ForceZ;
					valz.IdNode = node.Value.IdNode;
					retVal.Add(node.Value.IdNode, valz);
				}
			}
			// Node order follows first appearance across the x, y and z lists.
			return retVal.Values.ToList();
		}

		/// <summary>
		/// Gets the FEM elements of plates that are in specific position on beam for calculation of required rotational capacity.
		/// </summary>
		/// <param name="analysisModel">Analysis model</param>
		/// <param name="beam">Connection model beam</param>
		/// <param name="dx">Absolute coordinate of required rotational capacity</param>
		/// <returns> IList&lt;IFemElement2D&gt;.Collection of the mesh elements</returns>
		public static IList<IFemElement2D> GetFemElementInBeamSection(IAnalysisModel analysisModel, IConnectedBeam beam, double dx)
		{
			// The beam LCS is moved to dx along its axis, so the local X of a node is its signed
			// distance from the section plane.
			IList<IFemElement2D> retVal = new List<IFemElement2D>();
			Matrix44 lcsBeam = new Matrix44(beam.LCS);
			IPoint3D pointLe = lcsBeam.TransformToGCS(new Point3D(dx, 0, 0));
			lcsBeam.Origin = pointLe;
			foreach (KeyValuePair<int, IPlate> plate in beam.Plates)
			{
				if (analysisModel.MapStructuralElem2D.TryGetValue(plate.Value.UniqueId, out IList<IFemElement2D> listElems))
				{
					IList<IPoint3D> listNodes = AnalysisModelOperation.MemberNodes(listElems, analysisModel);
					// Nodes are keyed by id so that ElemInSection can read each element's corners.
					IDictionary<int, IPoint3D> dictNodes = LocalNodesPostions(listNodes, lcsBeam);
					for (int i = 0; i < listElems.Count; i++)
					{
						IFemElement2D ele = listElems[i];
						if (ElemInSection(ele, dictNodes))
						{
							retVal.Add(ele);
						}
					}
				}
			}

			return retVal;
		}

		/// <summary>
		/// An element is in the section unless all its corners lie strictly on one side of the
		/// plane (local X &lt; 0 or &gt; 0). Example: corners at -0.01, 0.02, 0.03 and 0.01 count,
		/// and so does a corner exactly at 0. A missing node id throws KeyNotFoundException.
		/// </summary>
		private static bool ElemInSection(IFemElement2D fel, IDictionary<int, IPoint3D> localNodes)
		{
			IPoint3D n0 = localNodes[fel.IdNode0];
			IPoint3D n1 = localNodes[fel.IdNode1];
			IPoint3D n2 = localNodes[fel.IdNode2];
			// Triangles repeat node 2 as the fourth corner, so the same four-corner test works for
			// both element shapes.
			IPoint3D n3 = localNodes[fel.IdNode2];

			if (fel.IsQuad4)
			{
				n3 = localNodes[fel.IdNode3];
			}

			if (n0.X < 0 && n1.X < 0 && n2.X < 0 && n3.X < 0)
			{
				return false;
			}
			else if (n0.X > 0 && n1.X > 0 && n2.X > 0 && n3.X > 0)
			{
				return false;
			}

			return true;
		}

		/// <summary>
		/// Moves every node into the given LCS and keys it by Point3D Id; each node must be a
		/// GALVENO Point3D, and a repeated Id throws.
		/// </summary>
		private static IDictionary<int, IPoint3D> LocalNodesPostions(IList<IPoint3D> nds, IMatrix44 lcs)
		{
			IDictionary<int, IPoint3D> retVal = new Dictionary<int, IPoint3D>();
			for (int j = 0; j < nds.Count; j++)
			{
				GALVENO.Geometry3D.Point3D pt = nds[j] as GALVENO.Geometry3D.Point3D;
				IPoint3D locPoint = lcs.TransformToLCS(pt);
				retVal.Add(pt.Id, locPoint);
			}

			return retVal;
		}

		/// <summary>
		/// Filler plates are found in two passes, candidates per connector grid and then
		/// confirmation, and plates shared by several grids are made distinct.
		/// </summary>
		private static IEnumerable<IPlate> GetFillerPlates(IConnectionModel connectionModel)
		{
			var possibleFillerPlatesByConnectorGridKey = FindPossibleFillerPlatesByConnectorGridKey(connectionModel);
			return FindFillerPlatesByConnectorGridKey(connectionModel, possibleFillerPlatesByConnectorGridKey).SelectMany(x => x.Value).Distinct();
		}

		/// <summary>
		/// A candidate is an inner part of a grid, neither its first nor its last connected part,
		/// whose plate is not a member plate and has no welds. Grids without candidates are left
		/// out.
		/// </summary>
		private static IDictionary<int, IList<IPlate>> FindPossibleFillerPlatesByConnectorGridKey(IConnectionModel connectionModel)
		{
			var result = new Dictionary<int, IList<IPlate>>();
			foreach (var fastenerGrid in connectionModel.ConnectorGrids)
			{
				var firstFastenerGridPart = fastenerGrid.Value.ConnectedParts.FirstOrDefault();
				var lastFastenerGridPart = fastenerGrid.Value.ConnectedParts.LastOrDefault();
				var possibleFillerPlates = new List<IPlate>();
				foreach (var fastenerGridPart in fastenerGrid.Value.ConnectedParts)
				{
					if ((fastenerGridPart != firstFastenerGridPart) && (fastenerGridPart != lastFastenerGridPart) && !fastenerGridPart.Plate.IsPlateOfMember())
					{
						if ((fastenerGridPart.Plate.MyWelds == null) || !fastenerGridPart.Plate.MyWelds.Any())
						{
							possibleFillerPlates.Add(fastenerGridPart.Plate);
						}
					}
				}

				if (possibleFillerPlates.Any())
				{
					result.Add(fastenerGrid.Key, possibleFillerPlates);
				}
			}

			return result;
		}

		/// <summary>
		/// Confirms a candidate only when every grid that holds it and has fasteners is itself a
		/// candidate grid, with exactly the same candidates by UniqueId. In addition, no beam axis
		/// may lie in the plate's plane.
		/// </summary>
		private static IDictionary<int, IList<IPlate>> FindFillerPlatesByConnectorGridKey(IConnectionModel connectionModel, IDictionary<int, IList<IPlate>> possibleFillerPlatesByConnectorGridKey)
		{
			IDictionary<int, IList<IPlate>> result = new Dictionary<int, IList<IPlate>>();
			foreach (var possibleFillerPlates in possibleFillerPlatesByConnectorGridKey)
			{
				// Sorting by UniqueId lets SequenceEqual compare candidate sets regardless of
				// their order in each grid.
				IPlate[] fp = possibleFillerPlates.Value.OrderBy(p => p.UniqueId).ToArray();

				IList<IPlate> tmpFillerPlates = new List<IPlate>();
				foreach (var possibleFillerPlate in possibleFillerPlates.Value)
				{
					var fastenerGrids = GetPlateConnectorGrids(connectionModel, possibleFillerPlate);
					if (fastenerGrids.All(cg => possibleFillerPlatesByConnectorGridKey.ContainsKey(cg.Key)))
					{
						if (fastenerGrids.All(cg => possibleFillerPlatesByConnectorGridKey[cg.Key].OrderBy(p => p.UniqueId).SequenceEqual(fp)))
						{
							if ((!IsAnyBeamInPlaneOfPlate(connectionModel, possibleFillerPlate)))
							{
								tmpFillerPlates.Add(possibleFillerPlate);
							}
						}
					}
				}
				if (tmpFillerPlates.Any())
				{
					result.Add(possibleFillerPlates.Key, tmpFillerPlates);
				}
			}

			return result;
		}

		/// <summary>
		/// A beam lies in the plate plane when its X axis is parallel to the plane within 0.001
		/// degrees (converted to radians) and its origin is within 0.0001 of the plane.
		/// </summary>
		private static bool IsAnyBeamInPlaneOfPlate(IConnectionModel connectionModel, IPlate plate)
		{
			foreach (var item in connectionModel.Beams.Values)
			{
				Vector3D vector = item.LCS.AxisX;
				IPoint3D point = item.LCS.Origin;

				var pp = plate.CenterPlane;
				bool b1 = ((Plane3D)pp).IsParallelToVector(vector.ToMediaVector(), 0.001 / 180.0 * Math.PI);
				bool b2 = ((Plane3D)pp).GetPointDistance(point).IsZero(0.0001);
				if (b1 && b2)
				{
					return true;
				}
			}

			return false;
		}

		/// <summary>
		/// Collects the grids with at least one fastener that connect the plate. The break stops
		/// the same grid being added twice when it lists the plate more than once.
		/// </summary>
		private static IDictionary<int, IFastenerGrid> GetPlateConnectorGrids(IConnectionModel connectionModel, IPlate plate)
		{
			IDictionary<int, IFastenerGrid> result = new Dictionary<int, IFastenerGrid>();
			foreach (KeyValuePair<int, IFastenerGrid> entry in connectionModel.ConnectorGrids)
			{
				foreach (var part in entry.Value.ConnectedParts)
				{
					if (part.Plate != null && part.Plate.Equals(plate))
					{
						if (entry.Value.Fasteners.Any())
						{
							result.Add(entry);
							break;
						}
					}
				}
			}

			return result;
		}

		/// <summary>
		/// Unique ids of the confirmed filler plates; CreateBoltData passes such a list on to the
		/// beta-p factor.
		/// </summary>
		public static IList<int> GetPlateNotConnected(IConnectionModel connectionModel)
		{
			return GetFillerPlates(connectionModel).Select(p => p.UniqueId).ToList();
		}

		/// <summary>
		/// Creates bolt/anchor data for calculation of check according to AISC.
		/// </summary>
		/// <param name="boltProperties">Bolt properties</param>
		/// <param name="openConnectorGrid">Bolt/Anchor grid</param>
		/// <param name="isAnchor">Indicator is anchor</param>
		/// <param name="applyBetapInfluence">Apply influence of beta p parameter on design strenghts</param>
		/// <param name="plateNotConnected">Unconnected plates</param>
		/// <returns>Info about bolts for AISC</returns>
		public static SyneLin.ConnectionCalculator.BoltData CreateBoltData(IConnectorProperties boltProperties, IOpenConnectorGrid openConnectorGrid, bool isAnchor, bool applyBetapInfluence, IList<int> plateNotConnected, IFastenerGrid fastenerGrid)
		{
			// Fnt, Fnv and Tb are computed from the fields set before them, so areas, fu, thread
			// and count must be set first.
			SyneLin.ConnectionCalculator.BoltData boltData = new SyneLin.ConnectionCalculator.BoltData();
			boltData.GrossArea = boltProperties.ConnectorGrossArea;
			boltData.TensionArea = boltProperties.ConnectorTensileArea;
			boltData.Fub = boltProperties.fu;
			boltData.HeadDiameter = SyneLin.ConnectionCalculator.CalculatorGeneral.GetHeadDiameter(boltProperties);
			boltData.CrossThread = openConnectorGrid.ShearPlaneThread;
			boltData.FastenersCount = openConnectorGrid.Fasteners.Count;
			boltData.GradeName = boltProperties.GradeName;
			boltData.BoltAssemblyName = boltProperties.BoltAssemblyName;
			
			boltData.Fnt = SyneLin.ConnectionCalculator.CalculatorAISC.Fnt(boltData);
			boltData.Fnv = SyneLin.ConnectionCalculator.CalculatorAISC.Fnv(boltData);
			boltData.Tb = SyneLin.ConnectionCalculator.CalculatorAISC.Tb(boltData);
			// Betap stays 1 unless the beta-p influence is switched on below.
			boltData.Betap = 1;
			boltData.Fyb = boltProperties.fy;
			boltData.Diameter = boltProperties.Diameter;
			boltData.BoreHole = boltProperties.BoreHole;
			boltData.SizeFactor = boltProperties.SizeFactor;
			if (openConnectorGrid is IAnchorGrid ag && ag.BasePlateContact != null)
			{
				// For a base plate contact without rigid attachment, Lb becomes contact thickness
				// + half the bolt diameter + half the base plate thickness; for example 30 + 20/2
				// + 20/2 = 50.
				if (ag.BasePlateContact.Type == BasePlateContactType.NoRigidAttachment)
				{
					var basePlate = AnchorBasePlate(ag);
					boltData.Lb = ag.BasePlateContact.Thickness;
					boltData.Lb += boltProperties.Diameter * 0.5;
					boltData.Lb += basePlate.Thickness * 0.5;
				}
			}		

			if (applyBetapInfluence)
			{
				boltData.Betap = SyneLin.ConnectionCalculator.CalculatorGeneral.GetFactorBetaP(boltProperties, openConnectorGrid, plateNotConnected);
			}

			if (isAnchor)
			{
				boltData.IsAnchor = true;
				if (fastenerGrid is IAnchorGrid anchorGrid)
				{
					// Cast-in-place, post-installed and bond-type anchors are all flagged as
					// cast-in; other anchor types only get IsAnchor.
					if (anchorGrid.AnchorTypeData == AnchorType.AnchorCastInPlace || anchorGrid.AnchorTypeData == AnchorType.AnchorPostInstalled
						|| anchorGrid.AnchorTypeData == AnchorType.AnchorBondType)
					{
						boltData.IsCastInAnchor = true;
					}
				}
			}

			return boltData;
		}

		/// <summary>
		/// Creates a copy through the copy constructor of the matching national steel class, tried
		/// in a fixed order. For any other steel type the result is null.
		/// </summary>
		public static IMatSteel CloneMaterial(IMatSteel material)
		{
			if (material is GALVENO.StructModel.Libraries.Material.ECEN.MatSteelECEN matEcen)
			{
				return new GALVENO.StructModel.Libraries.Material.ECEN.MatSteelECEN(matEcen);
			}

			if (material is GALVENO.StructModel.Libraries.Material.SIA.MatSteelSIA matSia)
			{
				return new GALVENO.StructModel.Libraries.Material.SIA.MatSteelSIA(matSia);
			}

			if (material is GALVENO.StructModel.Libraries.Material.American.MatSteelASTM matAstm)
			{
				return new GALVENO.StructModel.Libraries.Material.American.MatSteelASTM(matAstm);
			}

			if (material is GALVENO.StructModel.Libraries.Material.Canadian.MatSteelCAN matCan)
			{
				return new GALVENO.StructModel.Libraries.Material.Canadian.MatSteelCAN(matCan);
			}

			if (material is GALVENO.StructModel.Libraries.Material.AUS.MatSteelAUS matAus)
			{
				return new GALVENO.StructModel.Libraries.Material.AUS.MatSteelAUS(matAus);
			}

			if (material is GALVENO.StructModel.Libraries.Material.RUS.MatSteelRUS matRus)
			{
				return new GALVENO.StructModel.Libraries.Material.RUS.MatSteelRUS(matRus);
			}

			if (material is GALVENO.StructModel.Libraries.Material.CHN.MatSteelCHN matChn)
			{
				return new GALVENO.StructModel.Libraries.Material.CHN.MatSteelCHN(matChn);
			}

			if (material is GALVENO.StructModel.Libraries.Material.IND.MatSteelIND matInd)
			{
				return new GALVENO.StructModel.Libraries.Material.IND.MatSteelIND(matInd);
			}

			if (material is GALVENO.StructModel.Libraries.Material.HKG.MatSteelHKG matHkg)
			{
				return new GALVENO.StructModel.Libraries.Material.HKG.MatSteelHKG(matHkg);
			}

			return null;
		}

		/// <summary>
		/// Maps each RBE3 grid node to the grid nodes reachable from it, following other RBE3
		/// elements whose grid node is in the list. ToDictionary throws if two RBE3 elements share
		/// a grid node.
		/// </summary>
		public static IDictionary<int, IList<int>> Rbe3Tree(IAnalysisModel analysisysModel)
		{
			IDictionary<int, IList<int>> retVal = new Dictionary<int, IList<int>>();
			var rbes = analysisysModel.Rbes3.ToDictionary(g => g.GridNode, g => g);
			foreach (var rbe in analysisysModel.Rbes3)
			{
				// The call counter restarts for each RBE3 element, so the 1000-call limit applies
				// per top-level tree.
				int adCount = 0;
				AddRbeTree(rbes, rbe, retVal, ref adCount);
			}

			return retVal;
		}

		/// <summary>
		/// Recursive walk that appends an RBE3 element's nodes under its grid node. Every visit
		/// appends again, so lists can hold repeats, and the call cap ends walks through cyclic
		/// references.
		/// </summary>
		private static void AddRbeTree(IDictionary<int, IRbe3> mappedRbe, IRbe3 rbe, IDictionary<int, IList<int>> tree, ref int recCount)
		{
			const int maxRcCount = 1000;
			if (recCount > maxRcCount)
			{
				return;
			}

			recCount++;
			IList<int> list = null;
			if (!tree.TryGetValue(rbe.GridNode, out list))
			{
				list = new List<int>();
				tree.Add(rbe.GridNode, list);
			}

			// Nodes are appended before recursion, so dependent elements' nodes end up under their
			// own grid node keys and not under the parent's.
			list.AddRange(rbe.GridNodes);
			foreach (var entry in rbe.GridNodes)
			{
				if (mappedRbe.TryGetValue(entry, out IRbe3 t3d))
				{
					AddRbeTree(mappedRbe, t3d, tree, ref recCount);
				}
			}
		}

		/// <summary>
		/// True when either object is missing or both Z axes agree within 0.0001; opposite axes
		/// count as different.
		/// </summary>
		public static bool CommonDirrection(IPlate basePlate, IConcreteBlock concreteBlock)
		{
			return basePlate == null || concreteBlock == null || GALVENO.Geometry3D.GeomOperation.IsEqual(basePlate.LCS.AxisZ, concreteBlock.LCS.AxisZ, 0.0001);
		}

		/// <summary>
		/// Groups base plates by the concrete block they rest on; a block reached through several
		/// grids collects all their plates.
		/// </summary>
		public static IDictionary<IConcreteBlock, List<IPlate>> GetBasePlatesBlocks(IConnectionModel connectionModel)
		{
			IDictionary<IConcreteBlock, List<IPlate>> retVal = new Dictionary<IConcreteBlock, List<IPlate>>();
			IDictionary<IPlate, IConcreteBlock> basePlates = GetBasePlates(connectionModel);
			foreach (KeyValuePair<IPlate, IConcreteBlock> basePlate in basePlates)
			{
				IPlate bsPlate = basePlate.Key;
				IConcreteBlock bsConc = basePlate.Value;
				if (retVal.TryGetValue(bsConc, out List<IPlate> plates))
				{
					plates.Add(bsPlate);
				}
				else
				{
					List<IPlate> lstPlates = new List<IPlate>() { bsPlate };
					retVal.Add(bsConc, lstPlates);
				}

			}

			return retVal;
		}

		/// <summary>
		/// Gets base plate on members with concrete foundation.
		/// </summary>
		/// <param name="connectionModel">Connection model</param>
		/// <returns>IDictionary&lt;IPlate, IConcreteBlock&gt;.Base plate to concrete foundation assignment</returns>
		public static IDictionary<IPlate, IConcreteBlock> GetBasePlates(IConnectionModel connectionModel)
		{
			// The first grid that names a plate fixes its block. The foundation plate is added in
			// addition to the grid's base plate when AnchorBasePlateFoundation returns one.
			IDictionary<IPlate, IConcreteBlock> retVal = new Dictionary<IPlate, IConcreteBlock>();
			var grids = GetBasePlateAnchorings(connectionModel);
			foreach (var grid in grids)
			{
				var bp = AnchorBasePlate(grid);
				if (!retVal.ContainsKey(bp))
				{
					retVal.Add(bp, grid.ConcreteBlock);
				}
				var bpf = AnchorBasePlateFoundation(grid);
				if (bpf != null)
				{
					if (!retVal.ContainsKey(bpf))
					{
						retVal.Add(bpf, grid.ConcreteBlock);
					}
				}
			}
			return retVal;
		}

		/// <summary>
		/// Shear force transer for base plate.
		/// </summary>
		/// <param name="basePlate">Base plate where the method is defined.</param>
		/// <param name="connectionModel">Connection model.</param>
		/// <returns>Shear force transfer in base plate.</returns>
		public static ShearForceTransferMethods GetShearForceTransfer(IPlate basePlate, IConnectionModel connectionModel)
		{
			// The first anchoring grid with this base plate decides; NoTransfer is returned when
			// none matches.
			foreach (IAnchorGrid item in GetBasePlateAnchorings(connectionModel))
			{
				if (item.BasePlate == basePlate)
				{
					return item.ShearForceTransfer;
				}
			}

			return ShearForceTransferMethods.NoTransfer;
		}

		/// <summary>
		/// Returns the shear iron data of the first grid that uses shear iron transfer on this base
		/// plate, or null.
		/// </summary>
		public static IShearIron ShearIronData(IPlate basePlate, IConnectionModel connectionModel)
		{
			foreach (IAnchorGrid item in GetBasePlateAnchorings(connectionModel))
			{
				if (item.ShearForceTransfer == ShearForceTransferMethods.ShearIron && item.BasePlate == basePlate)
				{
					return item.ShearIron;
				}
			}
			return null;
		}

		/// <summary>
		/// Only anchor grids that name a base plate or a concrete block are returned; the sequence
		/// is lazy and is evaluated again by each caller's loop.
		/// </summary>
		public static IEnumerable<IAnchorGrid> GetBasePlateAnchorings(IConnectionModel model)
		{
			return model.ConnectorGrids.Values.OfType<IAnchorGrid>().Where(ag => ag.BasePlate != null || ag.ConcreteBlock != null);
		}

		/// <summary>
		/// The result is never below 1, even for a model with no plates or only smaller ids.
		/// </summary>
		public static int GetMaxUidPlates(IConnectionModel connectionModel)
		{
			int retVal = 1;
			foreach (var entry in connectionModel.AllPlates)
			{
				if (retVal < entry.Value.UniqueId)
				{
					retVal = entry.Value.UniqueId;
				}
			}

			return retVal;
		}

		/// <summary>
		/// Uses the grid's base plate only when it is also one of the grid's connected parts;
		/// otherwise the first connected part's plate is used.
		/// </summary>
		public static IPlate AnchorBasePlate(IAnchorGrid grid)
		{
			if (grid.BasePlate != null)
			{
				if (grid.ConnectedParts.Select(g => g.Plate).Contains(grid.BasePlate))
				{
					return grid.BasePlate;
				}
			}
			return grid.ConnectedParts.FirstOrDefault().Plate;
		}

		/// <summary>
		/// The grid's base plate counts as a foundation plate only when the grid also has a
		/// concrete block and its contact is not of the no-rigid-attachment type.
		/// </summary>
		public static IPlate AnchorBasePlateFoundation(IAnchorGrid grid)
		{
			if (grid.BasePlate != null && grid.ConcreteBlock != null)
			{
				if (grid.BasePlateContact != null && grid.BasePlateContact.Type == BasePlateContactType.NoRigidAttachment)
				{
					return null;
				}

				return grid.BasePlate;
			}

			return null;
		}

		/// <summary>
		/// Returns the bending material id of the pshell used by the plate's first FE element, or
		/// -1 when the plate, its elements or the pshell are not found.
		/// </summary>
		public static int GetPlateNelMatId(IPlate plate, IAnalysisModel analysisModel)
		{
			if (analysisModel.MapStructuralElem2D.TryGetValue(plate.UniqueId, out IList<IFemElement2D> listFels) && listFels.Any())
			{
				int pshellId = listFels.FirstOrDefault().IdPshell;
				IDictionary<int, int> pshellsMatMap = analysisModel.PshellsItf.ToDictionary(x => x.ID, x => x.IdMaterialBending);
				if (pshellsMatMap.TryGetValue(pshellId, out int nelMatId))
				{
					return nelMatId;
				}
			}

			return -1;
		}

		/// <summary>
		/// Fills both refs from the first two connected parts, taking the beam from either slot and
		/// the plate from slot 1 first. It gives true only when both were found, and it needs at
		/// least two parts.
		/// </summary>
		public static bool GetRODparts(IWeld weld, ref IConnectedBeam connectedBeam, ref IPlate plateArea)
		{
			connectedBeam = weld.ConnectedParts[0] as IConnectedBeam;
			if (connectedBeam == null)
			{
				connectedBeam = weld.ConnectedParts[1] as IConnectedBeam;
			}
			plateArea = weld.ConnectedParts[1] as IPlate;
			if (plateArea == null)
			{
				plateArea = weld.ConnectedParts[0] as IPlate;
			}

			return connectedBeam != null && plateArea != null;
		}

		/// <summary>
		/// from  AM collection of FE 1D elements return node points
		/// </summary>
		public static IList<IPoint3D> GetRodNodes(IAnalysisModel analysisModel, IList<IFemElement1D> femRods)
		{
			// Only begin nodes are collected, and elements whose begin node is not mapped are
			// skipped.
			IList<IPoint3D> retVal = new List<IPoint3D>();
			for (int g = 0; g < femRods.Count; g++)
			{
				if (analysisModel.MapedNodes.TryGetValue(femRods[g].IdBeginNode, out IPoint3D pnt))
				{
					retVal.Add(pnt);
				}
			}

			return retVal;
		}

		/// <summary>
		/// Takes fy from the material of the first cross-section component when it is steel, and
		/// divides It * fy by the thickness of the thickest plate of the beam.
		/// </summary>
		[Obsolete]
		public static double Mxpl(IConnectedBeam connectedBeam)
		{
			double fy = 2.35E+08;
			IMaterial mat = connectedBeam.CrossSection.Components.Items[0].Material;
			if (mat is IMatSteel matSteel)
			{
				fy = matSteel.fy;
			}
			double limitThickness = 0;
			foreach (var plate in connectedBeam.Plates)
			{
				if (limitThickness < plate.Value.Thickness)
				{
					limitThickness = plate.Value.Thickness;
				}
			}
			double retVal = connectedBeam.CrossSection.CssCharact.It * fy / limitThickness;
			return retVal;
		}

		/// <summary>
		/// Plastic moment for component 4 or 5 from Wpl, or from Wel when Wpl is at most 1e-7,
		/// times the flange-based fy. Any other component gives 0.
		/// </summary>
		public static double Mpl(IConnectedBeam connectedBeam, int component)
		{
			if (connectedBeam != null)
			{
				double retVal = 0;
				double fy = GetYieldStrengthAccordingToBeamFlangeThickness(connectedBeam);
				// A section rotated by ±90 degrees (within 0.0001 rad) has its bending axes
				// exchanged, so the requested component is swapped first.
				if (Math.Abs(connectedBeam.CrossSection.CssCharact.Alpha).IsEqual(Math.PI * 0.5, 0.0001))
				{
					component = SwitchAxis(component);
				}
				switch (component)
				{
					case 4:
						retVal = (connectedBeam.CrossSection.CssCharact.Wpl1 > 0.0000001 ? connectedBeam.CrossSection.CssCharact.Wpl1 : connectedBeam.CrossSection.CssCharact.Wel1) *
								 fy;
						break;

					case 5:
						retVal = (connectedBeam.CrossSection.CssCharact.Wpl2 > 0.0000001 ? connectedBeam.CrossSection.CssCharact.Wpl2 : connectedBeam.CrossSection.CssCharact.Wel2) *
								 fy;
						break;
				}

				return retVal;
			}

			return 0;
		}

		/// <summary>
		/// When beam is rotated for 90 degrees, x and y axes are switched
		/// </summary>
		private static int SwitchAxis(int component)
		{
			// Maps 4 to 5 and every other value, 5 included, to 4.
			if (component == 4)
			{
				return 5;
			}

			return 4;
		}

		/// <summary>
		/// Plastic shear resistance Av1 * fy / √3; for example Av1 = 0.001 and fy = 300e6 give
		/// about 173205. A null beam gives 0.
		/// </summary>
		public static double Vply(IConnectedBeam connectedBeam)
		{
			if (connectedBeam != null)
			{
				double fy = GetYieldStrengthAccordingToBeamFlangeThickness(connectedBeam);
				return connectedBeam.CrossSection.CssCharact.Av1 * fy / Math.Sqrt(3);
			}

			return 0;
		}

		/// <summary>
		/// Same formula as Vply but with Av2.
		/// </summary>
		public static double Vplz(IConnectedBeam connectedBeam)
		{
			if (connectedBeam != null)
			{
				double fy = GetYieldStrengthAccordingToBeamFlangeThickness(connectedBeam);
				return connectedBeam.CrossSection.CssCharact.Av2 * fy / Math.Sqrt(3);
			}

			return 0;
		}

		/// <summary>
		/// Plastic axial resistance A * fy with the flange-based fy; a null beam gives 0.
		/// </summary>
		public static double Npl(IConnectedBeam connectedBeam)
		{
			if (connectedBeam != null)
			{
				double fy = GetYieldStrengthAccordingToBeamFlangeThickness(connectedBeam);
				return connectedBeam.CrossSection.CssCharact.A * fy;
			}

			return 0;
		}

		/// <summary>
		/// fy is looked up for the flange thickness, so a thick flange can give a lower value than
		/// the nominal grade; a non-steel material throws in GetMaterialFy.
		/// </summary>
		public static double GetYieldStrengthAccordingToBeamFlangeThickness(IConnectedBeam connectedBeam)
		{
			double thick = GetFlangeThickness(connectedBeam);
			return GetMaterialFy(connectedBeam.Material, thick);
		}

		/// <summary>
		/// Returns the smallest ratio of resistance to load over the active components. A zero
		/// component (within 1e-10) keeps its default of 2000.
		/// </summary>
		public static double LoadInteaction(double nx, double my, double mz, double nplx, double mply, double mplz)
		{
			double np = 2000;
			double my1 = 2000;
			double mz1 = 2000;
			// The axial ratio is used only when both moments are zero, so with any moment present
			// N does not affect the result.
			if (!nx.IsEqual(0, 1e-10) && my.IsEqual(0, 1e-10) && mz.IsEqual(0, 1e-10))
			{
				// Example: nplx = 1000 and nx = -250 give np = 4.
				np = Math.Abs(nplx / nx);
			}

			if (!my.IsEqual(0, 1e-10))
			{
				my1 = Math.Abs(mply / my);
			}

			if (!mz.IsEqual(0, 1e-10))
			{
				mz1 = Math.Abs(mplz / mz);
			}
			return Math.Min(np, Math.Min(my1, mz1));
		}

		public static double LoadBeamAbsPosition(IConnectedBeam loadedBeam)
		{
			double retVal = loadedBeam.ForcesAbsPosition;

			// A pin position to be calculated takes precedence over the ForcesIn start-of-beam
			// setting.
			if (loadedBeam.ForcesIn.IsPinPositionToBeCalculated())
			{
				retVal = loadedBeam.CalculatedPinPosition;
			}
			else if (loadedBeam.ForcesIn == SyneLin.Connections.Data.ForcesIn.StartOfTheBeam)
			{
				retVal = 0;
			}

			return retVal;
		}

		/// <summary>
		/// Base offset for weld FE element ids; GetProperWeldPlateId, SetUniqueIdPlasticWelds and
		/// CreateModelWeldPlate all add it, so changing it moves every weld id together.
		/// </summary>
		public static int weldStructElem2DStart = 10000;

		/// <summary>
		/// Get the correct ID based on provided weld
		/// </summary>
		/// <param name="wld">Weld whose Unique Id must be calculated.</param>
		/// <param name="opositeSide">
		/// For regular welds, false=weldSideA, true=weldSideB
		/// For PJP welds, false=weldSideA, true=weldSideGap
		/// </param>
		/// <returns>Correct FE Element Id</returns>
		public static int GetProperWeldPlateId(IWeld wld, bool opositeSide)
		{
			// Delegates to the id-based overload with the weld's UniqueId.
			return GetProperWeldPlateId(wld.UniqueId, opositeSide);
		}

		/// <summary>
		/// Get the correct ID based on provided connection model welds.
		/// </summary>
		/// <param name="uniqueId">Unique Id of the wled whose ID must be calculated.</param>
		/// <param name="opositeSide">
		/// For regular welds, false=weldSideA, true=weldSideB
		/// For PJP welds, false=weldSideA, true=weldSideGap
		/// </param>
		/// <returns>Correct FE Element Id</returns>
		public static int GetProperWeldPlateId(int uniqueId, bool opositeSide)
		{
			// Each weld gets an even/odd pair: UniqueId 7 gives 10014 for one side and 10015 for
			// the other, so neighbouring welds never share an id.
			int elemId = weldStructElem2DStart + (uniqueId * 2);
			if (opositeSide)
			{
				elemId++;
			}

			return elemId;
		}

		public static void SetUniqueIdPlasticWelds(IDictionary<int, IWeld> items, IDictionary<int, IWeld> uniqueidWelds)
		{
			// welds with materail nonlineariatis
			int IdWeld = weldStructElem2DStart;
			// Fills the element-id to weld map with the same numbering as CreateModelWeldPlate;
			// Add throws if an id is already in uniqueidWelds.
			foreach (var entry in items)
			{
				IWeld wld = entry.Value;
				// Parallel fillet welds take both ids of the pair, one for each side.
				if (wld.WeldType.HasFlag(WeldTypeCode.ParallelFilletWeld))
				{
					int elemIdSideA = IdWeld + (wld.UniqueId * 2);
					int elemIdSideBide = IdWeld + (wld.UniqueId * 2) + 1;

					//A
					uniqueidWelds.Add(elemIdSideA, wld);
					//B
					uniqueidWelds.Add(elemIdSideBide, wld);
				}
				else
				{
					int elemId = IdWeld + (wld.UniqueId * 2);
					// Any other weld takes one id, the odd one when its type is rear.
					if (wld.WeldType.IsRear())
					{
						elemId++;
					}
					uniqueidWelds.Add(elemId, wld);
				}
			}
		}

		/// <summary>
		/// Builds weld plates only for welds that use MPC, are not placed opposite and whose type
		/// is not Auto.
		/// </summary>
		public static IList<IPlate> CreateModelWeldPlate(IConnectionModel connectionModel)
		{
			int IdWeld = weldStructElem2DStart;
			IList<IPlate> weldMembers = new List<IPlate>();
			foreach (var wldEntry in connectionModel.Welds.Values)
			{
				if (wldEntry.UseMPC && wldEntry.Placement != WeldLinePlacemet.Opposite && wldEntry.WeldType != WeldTypeCode.Auto)
				{
					IList<IWeld> weldsModel;
					if (wldEntry.WeldType.HasFlag(WeldTypeCode.IntermittentFilletWeld))
					{
						var intermittWelds = wldEntry as IIntermittentWeld;
						// Intermittent welds are split into one clone per segment; the clones keep
						// the weld's UniqueId, so every segment plate gets the same element id.
						var segments = intermittWelds.GetIntermittentSegments();
						int count = segments.Line1.Count;
						weldsModel = new List<IWeld>(count);
						for (int i = 0; i < count; i++)
						{
							WeldGeometry wldGeom = new WeldGeometry
							{
								Line1 = new PolyLine3D(new ISegment3D[] { segments.Line1[i] }),
								Line2 = new PolyLine3D(new ISegment3D[] { segments.Line2[i] }),
								RelatedPltEdge = wldEntry.Geometry.RelatedPltEdge
							};
							var wldr = wldEntry.Clone();
							wldr.Geometry = wldGeom;
							wldr.UniqueId = wldEntry.UniqueId;
							weldsModel.Add(wldr);
						}
					}
					else
					{
						weldsModel = new IWeld[] { wldEntry };
					}

					foreach (var wld in weldsModel)
					{
						if (wld.WeldType.HasFlag(WeldTypeCode.ParallelFilletWeld))
						{
							// Same even/odd numbering as GetProperWeldPlateId and
							// SetUniqueIdPlasticWelds, so element ids can be mapped back to their
							// welds.
							int elemIdSideA = IdWeld + (wld.UniqueId * 2);
							int elemIdSideBide = IdWeld + (wld.UniqueId * 2) + 1;

							//A
							AddStructElems(wld, false, weldMembers, elemIdSideA);
							//B
							AddStructElems(wld, true, weldMembers, elemIdSideBide);
						}
						else
						{
							int elemId = IdWeld + (wld.UniqueId * 2);
							bool oposite = wld.WeldType.IsRear();
							if (oposite)
							{
								elemId++;
							}

							AddStructElems(wld, oposite, weldMembers, elemId);
						}
					}
				}
			}

			return weldMembers;
		}

		/// <summary>
		/// Builds one plate from the weld's solid geometry and appends it to weldMembers. When the
		/// weld tools return no points, nothing is added.
		/// </summary>
		private static void AddStructElems(IWeld wld, bool oposite, IList<IPlate> weldMembers, int elemId)
		{
			IPlate weldPlate = new Plate
			{
				UniqueId = elemId,
				Name = wld.Name,
				Material = wld.Material
			};
			IList<IPoint3D> pBegin = null;
			IList<IPoint3D> pEnd = null;

			// Single and double bevel welds use the PJP geometry and outline; every other type
			// uses the regular ones.
			bool npj = (wld.WeldType == WeldTypeCode.SingleBevelWeld || wld.WeldType == WeldTypeCode.DoubleBevelWeld);
			if (npj)
			{
				SyneLin.Connections.Commands.WeldTools.GetSolidWeldGeometryPJP(wld, oposite, ref pBegin, ref pEnd);
			}
			else
			{
				SyneLin.Connections.Commands.WeldTools.GetSolidWeldGeometry(wld, oposite, ref pBegin, ref pEnd);
			}

			IConnectedBeam connectedBeam = null;
			IPlate plateArea = null;
			bool rodParts = GetRODparts(wld, ref connectedBeam, ref plateArea);
			if (pBegin != null && pEnd != null)
			{
				IRegion3D reg = new Region3D();
				// A beam-to-plate weld gets a rectangle of weld-size width; other welds get an
				// outline built from the solid cross-sections.
				if (rodParts)
				{
					reg.Outline = CreateOutlineRod(pBegin, pEnd, wld.Size);
				}
				else
				{
					if (npj)
					{
						reg.Outline = CreateOutlinePJP(pBegin, pEnd);
					}
					else
					{
						reg.Outline = CreateOutline(pBegin, pEnd);
					}
				}
				// The outline is closed before it is used as region geometry, and the plate LCS is
				// taken from that region's plane.
				reg.Outline.Close();

				weldPlate.ResetGeometry(reg);
				weldPlate.LCS = reg.GetMatrixPlane();
				// The plate thickness equals the weld size, and the weld is recorded on the plate.
				weldPlate.Thickness = wld.Size;
				weldPlate.MyWelds.Add(wld);
				weldMembers.Add(weldPlate);
			}
		}

		/// <summary>
		/// Builds a rectangle starting at the middle of the begin cross-section and reaching the
		/// distance pm1–pm3 along the weld, with half the weld size on each side. A size of 6 puts
		/// the long sides at local Y = ±3.
		/// </summary>
		private static IPolyLine3D CreateOutlineRod(IList<IPoint3D> beginPoints, IList<IPoint3D> endPoints, double weldThickness)
		{
			double h2 = weldThickness * 0.5;
			IPoint3D pm1;
			IPoint3D pm2;
			GetThicknessPoints(beginPoints, false, out pm1, out pm2);
			Point3D p1 = new Point3D((pm1.X + pm2.X) * 0.5, (pm1.Y + pm2.Y) * 0.5, (pm1.Z + pm2.Z) * 0.5);
			IPoint3D pm3;
			IPoint3D pm4;
			GetThicknessPoints(endPoints, false, out pm3, out pm4);
			IPoint3D p2 = new Point3D((pm3.X + pm4.X) * 0.5, (pm3.Y + pm4.Y) * 0.5, (pm3.Z + pm4.Z) * 0.5);
			double h = GeomOperation.Distance(pm1, pm3);
			// The LCS points from the begin midpoint towards the end midpoint, with pm2 orienting
			// its second axis, so the rectangle lies in that local XY plane.
			IMatrix44 lcs = GeomOperation.GetLCSMatrix(p1, p2, pm2, Plane.PlaneZX);

			IPoint3D p4_1 = lcs.TransformToGCS(new Point3D(0, h2, 0));
			IPoint3D p4_2 = lcs.TransformToGCS(new Point3D(0, -h2, 0));
			IPoint3D p4_3 = lcs.TransformToGCS(new Point3D(h, -h2, 0));
			IPoint3D p4_4 = lcs.TransformToGCS(new Point3D(h, h2, 0));

			IPolyLine3D reg = new PolyLine3D();
			reg.Add(new LineSegment3D(p4_1, p4_2));
			reg.Add(new LineSegment3D(p4_2, p4_3));
			reg.Add(new LineSegment3D(p4_3, p4_4));
			reg.Add(new LineSegment3D(p4_4, p4_1));
			return reg;
		}

		/// <summary>
		/// Each corner is moved halfway towards the root of its cross-section, so the quad follows
		/// the mid-line between root and faces.
		/// </summary>
		private static IPolyLine3D CreateOutline(IList<IPoint3D> beginPoints, IList<IPoint3D> endPoints)
		{
			GetHeightPoints(beginPoints, out IPoint3D beginRoot, out IPoint3D pm1, out IPoint3D pm2);
			// The end points take pm4 and pm3 in swapped order, which keeps the outline
			// pm1-pm2-pm3-pm4 free of crossing edges.
			GetHeightPoints(endPoints, out IPoint3D endRoot, out IPoint3D pm4, out IPoint3D pm3);

			pm1 = new Point3D((beginRoot.X + pm1.X) * 0.5, (beginRoot.Y + pm1.Y) * 0.5, (beginRoot.Z + pm1.Z) * 0.5);
			pm2 = new Point3D((beginRoot.X + pm2.X) * 0.5, (beginRoot.Y + pm2.Y) * 0.5, (beginRoot.Z + pm2.Z) * 0.5);
			pm4 = new Point3D((endRoot.X + pm4.X) * 0.5, (endRoot.Y + pm4.Y) * 0.5, (endRoot.Z + pm4.Z) * 0.5);
			pm3 = new Point3D((endRoot.X + pm3.X) * 0.5, (endRoot.Y + pm3.Y) * 0.5, (endRoot.Z + pm3.Z) * 0.5);

			PolyLine3D reg = new PolyLine3D();
			reg.Add(new LineSegment3D(pm1, pm2));
			reg.Add(new LineSegment3D(pm2, pm3));
			reg.Add(new LineSegment3D(pm3, pm4));
			reg.Add(new LineSegment3D(pm4, pm1));
			return reg;
		}

		/// <summary>
		/// For PJP welds, p1 and p2 are midpoints of the begin cross-section edges and p3 and p4
		/// those of the end cross-section; the order p1-p2-p4-p3 keeps the quad from crossing
		/// itself.
		/// </summary>
		private static IPolyLine3D CreateOutlinePJP(IList<IPoint3D> beginPoints, IList<IPoint3D> endPoints)
		{
			GetHeightPoints(beginPoints, out IPoint3D aa, out IPoint3D bb, out IPoint3D cc);
			GetHeightPoints(endPoints, out IPoint3D ee, out IPoint3D gg, out IPoint3D hh);

			IPoint3D p1 = new Point3D((aa.X + bb.X) * 0.5, (aa.Y + bb.Y) * 0.5, (aa.Z + bb.Z) * 0.5);
			IPoint3D p2 = new Point3D((bb.X + cc.X) * 0.5, (bb.Y + cc.Y) * 0.5, (bb.Z + cc.Z) * 0.5);
			IPoint3D p3 = new Point3D((ee.X + gg.X) * 0.5, (ee.Y + gg.Y) * 0.5, (ee.Z + gg.Z) * 0.5);
			IPoint3D p4 = new Point3D((gg.X + hh.X) * 0.5, (gg.Y + hh.Y) * 0.5, (gg.Z + hh.Z) * 0.5);

			PolyLine3D reg = new PolyLine3D();
			reg.Add(new LineSegment3D(p1, p2));
			reg.Add(new LineSegment3D(p2, p4));
			reg.Add(new LineSegment3D(p4, p3));
			reg.Add(new LineSegment3D(p3, p1));

			return reg;
		}

		/// <summary>
		/// aa is the first point; vv is the middle of the opposite side of the cross-section.
		/// </summary>
		public static void GetThicknessPoints(IList<IPoint3D> points, bool isPJP, out IPoint3D aa, out IPoint3D vv)
		{
			aa = points[0];
			IPoint3D firs = points[1];
			IPoint3D last = points[points.Count - 1];
			Vector3D v1 = GALVENO.Geometry3D.GeomOperation.Subtract(firs, aa);
			Vector3D v2 = GALVENO.Geometry3D.GeomOperation.Subtract(aa, last);
			// A five-point section whose first edge lines up with its closing edge uses the
			// midpoint of points 2 and 3; otherwise the midpoint of the second and last points is
			// taken, and for PJP welds the second point itself.
			if (GALVENO.Geometry3D.GeomOperation.IsCollinear(v1, v2, 0.0001) && points.Count == 5)
			{
				IPoint3D secn = points[2];
				IPoint3D fourt = points[3];
				vv = new Point3D((secn.X + fourt.X) * 0.5, (secn.Y + fourt.Y) * 0.5, (secn.Z + fourt.Z) * 0.5);
			}
			else
			{
				vv = new Point3D((firs.X + last.X) * 0.5, (firs.Y + last.Y) * 0.5, (firs.Z + last.Z) * 0.5);
				if (isPJP)
				{
					vv = firs;
				}
			}
		}

		/// <summary>
		/// Picks the root and two corner points of a weld cross-section; for the five-point
		/// collinear case, points 2 and 3 replace the second and last points.
		/// </summary>
		public static void GetHeightPoints(IList<IPoint3D> points, out IPoint3D aa, out IPoint3D bb, out IPoint3D cc)
		{
			aa = points[0];
			bb = points[1];
			cc = points[points.Count - 1];
			Vector3D v1 = GALVENO.Geometry3D.GeomOperation.Subtract(bb, aa);
			Vector3D v2 = GALVENO.Geometry3D.GeomOperation.Subtract(aa, cc);
			if (GALVENO.Geometry3D.GeomOperation.IsCollinear(v1, v2, 0.0001) && points.Count == 5)
			{
				bb = points[2];
				cc = points[3];
			}
		}

		/// <summary>
		/// True when the first edge lines up with the closing edge within 0.0001, the same test
		/// that GetHeightPoints and GetThicknessPoints use.
		/// </summary>
		public static bool PlaneWeld(IList<IPoint3D> points)
		{
			IPoint3D p1 = points[0];
			IPoint3D secn = points[1];
			IPoint3D last = points[points.Count - 1];
			Vector3D v1 = GALVENO.Geometry3D.GeomOperation.Subtract(secn, p1);
			Vector3D v2 = GALVENO.Geometry3D.GeomOperation.Subtract(p1, last);
			return (GALVENO.Geometry3D.GeomOperation.IsCollinear(v1, v2, 0.0001));
		}

		/// <summary>
		/// Only the first FE element of each structural 1D list gives the geometry, as one straight
		/// segment. Members whose end nodes are not mapped are skipped, and an empty list throws.
		/// </summary>
		public static IDictionary<int, IMember1D> CreateMembersFromAm(IAnalysisModel analysisModel)
		{
			IDictionary<int, IMember1D> retVal = new Dictionary<int, IMember1D>();
			foreach (KeyValuePair<int, IList<IFemElement1D>> entry in analysisModel.MapStructuralElem1D)
			{
				IPoint3D pb = null;
				IPoint3D pe = null;
				if (analysisModel.MapedNodes.TryGetValue(entry.Value[0].IdBeginNode, out pb) && analysisModel.MapedNodes.TryGetValue(entry.Value[0].IdEndNode, out pe))
				{
					ISegment3D ls = new LineSegment3D(pb, pe);

					IPolyLine3D pln = new PolyLine3D();
					pln.Add(ls);

					IElement1D e = new Element1D
					{
						Id = entry.Key,
						LineSegment = ls
					};
					IMember1D mm = new Member1D
					{
						Id = entry.Key,
						Geometry = pln
					};
					mm.Elements1D.Add(e);
					retVal.Add(entry.Key, mm);
				}
			}

			return retVal;
		}

		/// <summary>
		/// The point at local Y = 1 of the given LCS sets the element's local coordinate system, so
		/// the member's cross-section follows that frame.
		/// </summary>
		public static IMember1D CreateMember(IPoint3D begPoint, IPoint3D endPoint, IMatrix44 lcs)
		{
			ISegment3D ls = new LineSegment3D(begPoint, endPoint);
			IPolyLine3D pln = new PolyLine3D();
			pln.Add(ls);
			IElement1D e = new Element1D
			{
				Id = 1,
				LineSegment = ls
			};
			IPoint3D cp = lcs.TransformToGCS(new Point3D(0, 1, 0));
			(e.LineSegment as Segment3D).LocalCoordinateSystem = new CoordSystemByPoint(cp as Point3D, Plane.PlaneXY);
			Member1D mm = new Member1D()
			{
				Id = 1,
				Geometry = pln
			};
			mm.Elements1D.Add(e);
			return mm;
		}

		/// <summary>
		/// Uses the thickness-dependent fy of steel materials; any other material, null included,
		/// throws InvalidCastException.
		/// </summary>
		public static double GetMaterialFy(IMaterial material, double thickness)
		{
			if (material is IMatSteel steel)
			{
				return steel.GetFy(thickness);
			}
			else
			{
				throw new InvalidCastException($"Material '{material?.Name}' of type '{material?.GetType()}' could not be cast as {nameof(IMatSteel)}");
			}
		}

		/// <summary>
		/// Welding materials give their own fu. A steel weld material falls back to the automatic
		/// weld minimum fu, and anything else throws.
		/// </summary>
		internal static double GetWeldMaterialFu(IWeld weld)
		{
			if (weld.Material is IWeldingMaterial weldMat)
			{
				return weldMat.fu;
			}
			else if (weld.Material is IMatSteel)
			{
				// default result;
				return weld.GetAutomaticWeldMinFu();
			}
			else
			{
				throw new InvalidCastException($"Material '{weld.Material?.Name}' of type '{weld.Material?.GetType()}' could not be cast as {nameof(IMatSteel)}");
			}
		}

		/// <summary>
		/// Passes the weld's connected parts to the shared minimum-fu helper.
		/// </summary>
		internal static double GetWeldedItemsMinFu(IWeld weld)
		{
			return GetWeldedItemsMinFuInternal(weld.ConnectedParts);
		}

		/// <summary>
		/// Both Fy helpers share GetWeldedItemsFyMaxInternal; this one takes an IOpenWeld.
		/// </summary>
		public static double GetWeldedItemsFy(IOpenWeld weld)
		{
			return GetWeldedItemsFyMaxInternal(weld.ConnectedParts);
		}

		/// <summary>
		/// Same as GetWeldedItemsFy but for IWeld.
		/// </summary>
		internal static double GetWeldedItemsMaxFy(IWeld weld)
		{
			return GetWeldedItemsFyMaxInternal(weld.ConnectedParts);
		}

		/// <summary>
		/// Passes GetMaterialFy and a false flag to the shared steel strength helper.
		/// </summary>
		private static double GetWeldedItemsFyMaxInternal(IList<IWeldable> weldedItems)
		{
			bool minimalValue = false;
			return GetWeldedItemsSteelStrengthInternal(weldedItems, GetMaterialFy, minimalValue);
		}

		/// <summary>
		/// Bolt tension stiffness from springs in series: shank and thread flexibilities ks + kt
		/// plus the washer and head part kw, so the result is 1 / (ks + kt + kw).
		/// </summary>
		public static double StiffnessBoltTension(double e, double db, double dh, double dw1, double dw2, double lw, double ls, double lt, double ass, double att)
		{
			double ks = (ls + (0.4 * db)) / (e * ass);
			double kt = (lt + (0.85 * db)) / (e * att);
			double k1 = ks + kt;

			// The cone angle and area terms depend on differences of squared diameters; dw1 equal
			// to dw2 divides by zero.
			double tanAlfa = 0.75 * dh * (lw - dh) / (Math.Pow(dw1, 2) - Math.Pow(dw2, 2));
			double a1 = Math.PI * 0.25 * (Math.Pow(dh, 2) - Math.Pow(dw1, 2));
			double a2 = 0.5 * (Math.Pow(dw2, 2) - Math.Pow(dh, 2)) * Math.Atan(tanAlfa);
			double a = a1 + a2;
			double kw = lw / (e * a);
			double stifBolt = 1 / (k1 + kw);

			return stifBolt;
		}

		/// <summary>
		/// Combines bolt shear stiffness kSh and bearing stiffness kF as springs in series: 1 /
		/// (1/kSh + 1/kF).
		/// </summary>
		public static double StiffnessBoltShear(double e, double d, double fub, double fup, double minth)
		{
			double dm16 = 0.016;
			double kSh = 8 * Math.Pow(d, 2) * fub / dm16;
			double lamda11 = 1.25;
			double kt = FactorKT(minth, dm16);
			// kF grows with the kT factor, which FactorKT limits to 2.5.
			double kF = 12 * lamda11 * kt * d * fup;

			double toot = (1 / kSh) + (1 / kF);
			double stifBolt = 1 / toot;
			return stifBolt;
		}

		/// <summary>
		/// kT grows linearly with the thinnest plate thickness and is capped at 2.5, so thicker
		/// plates stop adding bearing stiffness beyond that point.
		/// </summary>
		private static double FactorKT(double minth, double dm16)
		{
			//který je shrnut pomocí vztahu (6.13) z části 1.8 [1]

			double kT = ((1.5 * minth) / dm16);
			//celkový faktor kT nemůže být větší než 2,5 podle 1.8 v [1]
			if (kT > 2.5)
			{
				kT = 2.5;
			}

			return kT;
		}

		/// <summary>
		/// Get all dissipative zone cap checks. This will mark all parts in the hierarchy.
		/// </summary>
		/// <param name="connectionModel">The ConnectionModel to get all Dissipative zones from.</param>
		/// <param name="capCheck">If true, get all plates (included beam pegs). If false, get only pegs</param>
		/// <returns>Key: Plate UniqueID. Value: Tuple: Item1: IPlate Item2: CapModel Settings => Canbe null</returns>
		public static IDictionary<int, Tuple<IPlate, DissipativeZoneSetting>> DisspativeParts(IConnectionModel connectionModel, bool capCheck)
		{
			// With capCheck false the result is always empty. Add throws when a plate id appears
			// in two zones or twice in one zone, and a setting of another type is stored as null.
			Dictionary<int, Tuple<IPlate, DissipativeZoneSetting>> model = new Dictionary<int, Tuple<IPlate, DissipativeZoneSetting>>();
			if (capCheck)
			{
				foreach (KeyValuePair<int, IDissipativeZone> dissZone in connectionModel.DissipativeZones)
				{
					foreach (var dissPart in dissZone.Value.DissipativeParts)
					{
						// dissipative part is a plate or a beam part plate
						if (dissPart is IPlate pl)
						{
							model.Add(pl.UniqueId, new Tuple<IPlate, DissipativeZoneSetting>(pl, dissZone.Value.Setting as DissipativeZoneSetting));
						}
						else if (dissPart is IConnectedBeam cb)
						{
							foreach (var plate in cb.Plates)
							{
								model.Add(plate.Value.UniqueId, new Tuple<IPlate, DissipativeZoneSetting>(plate.Value, dissZone.Value.Setting as DissipativeZoneSetting));
							}
						}
					}
				}
			}

			return model;
		}

		/// <summary>
		/// Get all DzPegs
		/// </summary>
		/// <param name="connectionModel">Connection model</param>
		/// <returns>Key: Beam UniqueId, Value: ConnectedBeam</returns>
		public static IDictionary<int, IConnectedBeam> DisspativeBeams(IConnectionModel connectionModel)
		{
			// Add throws when one beam belongs to more than one dissipative zone.
			Dictionary<int, IConnectedBeam> cbs = new Dictionary<int, IConnectedBeam>();
			if (connectionModel.DissipativeZones.Any())
			{
				foreach (KeyValuePair<int, IDissipativeZone> dissZone in connectionModel.DissipativeZones)
				{
					foreach (var dissPart in dissZone.Value.DissipativeParts)
					{
						if (dissPart is IConnectedBeam cb)
						{
							cbs.Add(cb.UniqueId, cb);
						}
					}
				}
			}

			return cbs;
		}

		/// <summary>
		/// Get flange thickness of the flange plate
		/// </summary>
		/// <param name="beam">Connected beam - main beam</param>
		public static double GetFlangeThickness(IConnectedBeam beam)
		{
			// Returns the first flange plate's thickness; a hollow section without a flange plate
			// uses its first plate's wall thickness, and anything else gives 0.
			double retVal = 0;
			if (beam.Plates != null)
			{
				foreach (var plate in beam.Plates)
				{
					if (plate.Value != null && plate.Value.IsFlange())
					{
						return plate.Value.Thickness;
					}
				}

				if (beam.IsHollowSection())
				{
					var hollowPlate = beam.Plates.Values.FirstOrDefault();
					if (hollowPlate != null)
					{
						return hollowPlate.Thickness;
					}
				}
			}

			return retVal;
		}
	}
}
