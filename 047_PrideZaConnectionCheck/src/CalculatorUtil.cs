using System;
using System.Collections.Generic;
using System.Linq;
using SyneLin.Connections.Data;
using SyneLin.Connections.Model;
using GALVENO.DataModel;
using GALVENO.Geometry3D;
using GALVENO.Analysis;
using GALVENO.Common;
using SyneLin.ConnectionCalculator;
using PrideZa.ConnectionCheck.GeometryCalculations;
using GALVENO.StructModel.Libraries.CrossSection;
using GALVENO.Geometry2D.Shapes.Steel;
using GALVENO.Connections.Data.Detailing;
using PrideZa.ConnectionCheck.CodeSpecificCalculations.IS;
using AnalysisModelCreatorConnection;
using System.Diagnostics;
using GALVENO.StructModel.Libraries.Material;
using GALVENO.Connections.Data.AutoDesign;
using PrideZa.ConnectionCheck.CodeSpecificCalculations;
using ConModeler.ConnectionPlugIn;
using PrideZa.ConnectionCheck.CodeSpecificCalculations.EN;
using PrideZa.ConnectionCheck.Detailing;
using PrideZa.ConnectionBasicTypes;
using SyneLin.WsLibCssService;

namespace PrideZa.ConnectionCheck
{
	/// <summary>
	/// Description of CalculatorUtil.
	/// </summary>
	public static class CalculatorUtil
	{
		/// <summary>
		/// Calculate moment forces My and Mz
		/// </summary>
		/// <param name="allForces"></param>
		/// <returns></returns>
		public static IList<double> CalculateMomentForces(BoltInternalForcesShearPlanes allForces)
		{
			// One resultant per shear plane. Example: My = 3 and Mz = 4 give 5.
			return allForces.Select(e => Math.Sqrt(Math.Pow(e.My, 2) + Math.Pow(e.Mz, 2))).ToList();
		}

		/// <summary>
		/// Calculate absolute maximum of pin bearing moment M for all pins in all load cases. Take only start and end value.
		/// </summary>
		/// <param name="allForces"></param>
		/// <returns></returns>
		public static IList<double> CalculateAbsMaxPinBendingMoment(IDictionary<int, float[][]> allForces)
		{
			IList<double> calcM = new List<double>();
			for (int i = 0; i < allForces.Count; i++)
			{
				// Entries are taken in the dictionary's enumeration order, so the result list
				// follows that order and not the keys.
				float[][] allPlanes = allForces.Values.ElementAt(i);
				float[] start = allPlanes[0];
				// Plane 0 and plane 5 are taken as the start and end. The moment is built from
				// components 4 and 5 of each. Each array must have at least six planes with six
				// values.
				float[] end = allPlanes[5];
				double startM = Math.Sqrt(Math.Pow(start[4], 2) + Math.Pow(start[5], 2));
				double endM = Math.Sqrt(Math.Pow(end[4], 2) + Math.Pow(end[5], 2));
				calcM.Add(Math.Max(startM, endM));
			}
			return calcM;
		}

		/// <summary>
		/// Calculate shear forces Qy and Qz
		/// </summary>
		/// <param name="allForces"></param>
		/// <returns></returns>
		public static IList<double> CalculateShearForces( BoltInternalForcesShearPlanes allForces)
		{
			// One resultant per shear plane. Example: Qy = 6 and Qz = 8 give 10.
			return allForces.Select(e => Math.Sqrt(Math.Pow(e.Qy, 2) + Math.Pow(e.Qz, 2))).ToList();
		}

		public static Vector3D CalculateShearForceVec(BoltInternalForcesShearPlanes allForces)
		{
			Vector3D vec = new Vector3D();
			double shearForceMax = double.NegativeInfinity;

			foreach (var force in allForces)
			{
				double shearForce = Math.Sqrt(Math.Pow(force.Qy, 2) + Math.Pow(force.Qz, 2));
				if (shearForce > shearForceMax)
				{
					shearForceMax = shearForce;
					vec = new Vector3D(0, -force.Qy, -force.Qz);
				}
			}

			return vec;
		}

		/// <summary>
		/// Calculate shear bolt forces
		/// </summary>
		/// <param name="allBoltForces"></param>
		/// <returns></returns>
		public static IList<double> CalculateBearForces(IList<IInternalForce> allBoltForces)
		{
			IList<double> forces = new List<double>();

			//there is always be first bolt
			forces.Add(CalculateShearForceResultant(allBoltForces.FirstOrDefault()));

			if (allBoltForces.Count > 1)
			{
				for (int i = 0; i < allBoltForces.Count - 1; i++)
				{
					var currBolt = allBoltForces[i];
					var nextBolt = allBoltForces[i + 1];
					// Each middle entry is the resultant of the difference between neighbouring
					// bolts. Example: Qy 10 then 4 (Qz 0) gives 10, 6, 4. The list always has one
					// more entry than there are bolts, and a single bolt gives two equal entries.
					double x = currBolt.Qy - nextBolt.Qy;
					double y = currBolt.Qz - nextBolt.Qz;

					double res = CalculateShearForceResultant(new InternalForce(0, x, y, 0, 0, 0));
					forces.Add(res);
				}
			}

			//last bolt
			forces.Add(CalculateShearForceResultant(allBoltForces.LastOrDefault()));
		
			return forces;
		}

		/// <summary>
		/// Calculates shear forces perpendicular to the segments of the concrete block.
		/// </summary>
		/// <param name="boltInternalForces"></param>
		/// <param name="concreteBlock"></param>
		/// <param name="anchorGridLcs"></param>
		/// <returns></returns>
		public static IDictionary<ISegment3D, double> CalculateSegmentShearForces(BoltInternalForcesShearPlanes boltInternalForces, IConcreteBlock concreteBlock, IMatrix44 anchorGridLcs)
		{
			var forcesInAnchorLCS = boltInternalForces.FirstOrDefault();
			
			// Only the first shear plane is used, and N is dropped. The force goes from the anchor
			// grid LCS to GCS, and then into the concrete block LCS.
			var anchorForceVector = new Vector3D(0, forcesInAnchorLCS.Qy, forcesInAnchorLCS.Qz);
			
			var forceInGCS = anchorGridLcs.TransformToGCS(anchorForceVector);
			
			var forceInCBLcs = concreteBlock.LCS.TransformToLCS(forceInGCS);
			
			Dictionary<ISegment3D, double> segmentSrhearForceDict = new Dictionary<ISegment3D, double>();
			
			foreach (var segment in GeomOperation.GetAllSegments(concreteBlock.Geometry))
			{
				var segmentDirVec = AnalyticGeometryCalculator.GetVectorFromSegment(segment);
				var cbBlockZAxisVec = concreteBlock.LCS.AxisZ;
				// The cross product of the segment direction and the block Z axis gives the
				// in-plane normal of that edge.
				var normVec = (segmentDirVec * cbBlockZAxisVec).Normalize;
				// The absolute value makes the result independent of which way the normal points,
				// so each segment gets a non-negative force.
				var shearForceAlongNormVec = Math.Abs((forceInCBLcs | normVec));
				segmentSrhearForceDict.Add(segment, shearForceAlongNormVec);
			}

			return segmentSrhearForceDict;
		}

		/// <summary>
		/// Gets max unity check value normalized.
		/// 1e9 because of the max force is around billion 
		/// </summary>
		/// <param name="maxUnityCheck">Max unity check in the calculation.</param>
		/// <returns></returns>
		public static double NormalizeUnityCheck(double maxUnityCheck)
		{
			// Example: 2.5e9 gives 2.5.
			return maxUnityCheck / 1e+9; 
		}
		
		private static double CalculateShearForceResultant(IInternalForce force)
		{
			double Qy = force.Qy;
			double Qz = force.Qz;

			return Math.Sqrt(Qy*Qy + Qz*Qz);
		}

		/// <summary>
		/// Returns dictionary of Connector id and list of its connected plates
		/// </summary>
		/// <returns></returns>
		public static IDictionary<int, IList<IOpenConnectorGridPart>> GetConnectedPlates(IEnumerable<IOpenGrid> grids)
		{
			IDictionary<int, IList<IOpenConnectorGridPart>> connectedParts = new Dictionary<int, IList<IOpenConnectorGridPart>>();

			foreach (var grid in grids)
			{
				IList<IOpenConnectorGridPart> OpenGridItems = new List<IOpenConnectorGridPart>();
				for (int i = 0; i < grid.ConnectedParts.Count; i++)
				{
					OpenGridItems.Add(grid.ConnectedParts[i]);
				}
				foreach (var anchor in grid.Fasteners)
				{
					// Every fastener of a grid shares the same list instance. A UniqueId that
					// appears in two grids makes Add throw.
					connectedParts.Add(anchor.UniqueId, OpenGridItems);
				}
			}

			return connectedParts;
		}
		
		/// <summary>
		/// Calculate resultant integral forces.
		/// </summary>
		/// <param name="ctx"></param>
		/// <param name="integralForce"></param>
		public static void CalculateIntegralForces(IInternalForce integralForce, AnchorCheckResDataExt ctx)
		{
			// Normal force is negative when compressed
			ctx.IntegralNormalForce = integralForce.N < 0 ? Math.Abs(integralForce.N) : integralForce.N;
			// Resultant of Qy and Qz. Example: 6 and 8 give 10.
			ctx.IntegralShearForce = Math.Sqrt (Math.Pow (integralForce.Qy, 2) + Math.Pow (integralForce.Qz, 2));
		}
		
		/// <summary>
		/// Returns dictionary of Base Plates and concrete blocks
		/// </summary>
		/// <param name="connectorData"></param>
		/// <returns></returns>
		public static IDictionary<IOpenAnchorGrid, IConcreteBlock> BasePlatesConcreteBlocks(IConnectorData connectorData)
		{
			IDictionary<IOpenAnchorGrid, IConcreteBlock> aGridCBlock = new Dictionary<IOpenAnchorGrid, IConcreteBlock>(); 
			foreach (var aGrid in connectorData.AnchorGrids)
			{
				// Grids without a concrete block are left out, and the grid object itself is the
				// key.
				if (aGrid.ConcreteBlock != null)
				{
					aGridCBlock.Add(aGrid, aGrid.ConcreteBlock);
				}
			}

			return aGridCBlock;
		}

		public static IDictionary<int, IOpenConnectorGrid> ConnectorsGrids(IEnumerable<IOpenConnectorGrid> grids)
		{
			IDictionary<int, IOpenConnectorGrid> dic = new Dictionary<int, IOpenConnectorGrid>();
			foreach (IOpenConnectorGrid grid in grids)
			{
				foreach (IConnector anchor in grid.Fasteners)
				{
					// Add throws if a connector UniqueId appears in more than one grid.
					dic.Add(anchor.UniqueId, grid);
				}
			}
			return dic;
		}

		public static IDictionary<int, IMatrix44> ConnectorsGridsLCS(IEnumerable<IOpenConnectorGrid> grids)
		{
			IDictionary<int, IMatrix44> dic = new Dictionary<int, IMatrix44>();
			foreach (IOpenConnectorGrid grid in grids)
			{
				foreach (IConnector anchor in grid.Fasteners)
				{
					// Add throws if a connector UniqueId appears in more than one grid.
					dic.Add(anchor.UniqueId, grid.LCS);
				}
			}
			return dic;
		}

		/// <summary>
		/// Calculates normal vector of concrete LCS.
		/// </summary>
		/// <param name="concreteBlock"></param>
		/// <returns></returns>
		public static Vector3D GetCrtBlockNormVec(IConcreteBlock concreteBlock)
		{
			var crtBlockFirstVec = AnalyticGeometryCalculator.GetVectorFromSegment(concreteBlock.Geometry.Outline.Segments.ElementAt(0));
			var crtBlockSecondVec = AnalyticGeometryCalculator.GetVectorFromSegment(concreteBlock.Geometry.Outline.Segments.ElementAt(1));
			// The normal is the cross product of the first two outline segments, so the outline
			// needs at least two non-parallel segments.
			return (crtBlockFirstVec * crtBlockSecondVec).Normalize; //vector normal to sides
		}

		/// <summary>
		/// Gets list of plates connected with connector.
		/// </summary>
		/// <param name="connector"></param>
		/// <param name="grids"></param>
		/// <returns></returns>
		public static IList<IOpenConnectorGridPart> GetConnectorConnectedPlates(IConnector connector, IEnumerable<IOpenGrid> grids)
		{
			foreach (IOpenGrid grid in grids)
			{
				if (grid.Fasteners.Contains(connector))
				{
					return grid.ConnectedParts;
				}
			}
			// Null means the connector is in none of the grids.
			return null;
		}

		/// <summary>
		/// Gets list of connectors with common connected plates with provided connector.
		/// </summary>
		/// <param name="connector"></param>
		/// <param name="grids"></param>
		/// <returns></returns>
		public static IList<IConnector> GetConnectorsWithCommonConnectedPlates(IConnector connector, IEnumerable<IOpenGrid> grids)
		{
			// The connector must be in one of the grids, because the result is used without a null
			// test.
			IList<IOpenConnectorGridPart> connectorConnectedParts = GetConnectorConnectedPlates(connector, grids);
			IList<int> connectorConnectedPartsIDs = connectorConnectedParts.Select(p => p.Plate.UniqueId).ToList();

			List<IConnector> connectorsWithCommonConnectedPlates = new List<IConnector>();

			foreach (IOpenGrid grid in grids)
			{
				IList<int> listOfConnectedPartsIDs = grid.ConnectedParts.Select(p => p.Plate.UniqueId).ToList();

				// A grid qualifies when all of its plate ids are among the connector's plates.
				// This always includes the connector's own grid, and a grid with no parts
				// qualifies too.
				var connectorsToConcatenate = listOfConnectedPartsIDs.All(id => connectorConnectedPartsIDs.Contains(id));
				if (connectorsToConcatenate)
				{
					connectorsWithCommonConnectedPlates.AddRange(grid.Fasteners);
				}
			}

			return connectorsWithCommonConnectedPlates;
		}
		
		/// <summary>
		/// Returns dictionary of Connector id and Matrix44 coordinate system of anchor grid where connector is in
		/// </summary>
		/// <returns></returns>
		public static IDictionary<int, IMatrix44> AnchorsGridsLCS(IEnumerable<IOpenAnchorGrid> grids)
		{
			IDictionary<int, IMatrix44> dic = new Dictionary<int, IMatrix44>();
			foreach (IOpenAnchorGrid grid in grids)
			{
				foreach (IConnector anchor in grid.Fasteners)
				{
					// Add throws if a connector UniqueId appears in more than one grid.
					dic.Add(anchor.UniqueId, grid.LCS);
				}
			}
			return dic;
		}
		
		/// <summary>
		/// Returns dictionary of Connector id and Anchor Grid to which connector belongs
		/// </summary>
		/// <returns></returns>
		public static IDictionary<int, IOpenAnchorGrid> AnchorGrids(IEnumerable<IOpenAnchorGrid> grids)
		{
			IDictionary<int, IOpenAnchorGrid> dic = new Dictionary<int, IOpenAnchorGrid>();
			foreach (IOpenAnchorGrid grid in grids)
			{
				foreach (IConnector anchor in grid.Fasteners)
				{
					// Add throws if a connector UniqueId appears in more than one grid.
					dic.Add(anchor.UniqueId, grid);
				}
			}
			return dic;
		}
		
		/// <summary>
		/// Returns dictionary of Connector id and Pin Grid to which connector belongs
		/// </summary>
		/// <returns></returns>
		public static IDictionary<int, IOpenPinGrid> PinGrids(IEnumerable<IOpenPinGrid> grids)
		{
			IDictionary<int, IOpenPinGrid> dic = new Dictionary<int, IOpenPinGrid>();
			foreach (IOpenPinGrid grid in grids)
			{
				foreach (IConnector anchor in grid.Fasteners)
				{
					// Add throws if a connector UniqueId appears in more than one grid.
					dic.Add(anchor.UniqueId, grid);
				}
			}
			return dic;
		}

		public static IDictionary<int, IInternalForce> GetConnectorsIntegralForces(IDictionary<int, BoltInternalForces> BoltInternalForcesLoadCases)
		{
			IDictionary<int, IInternalForce> connectorsIntegralForces = new Dictionary<int, IInternalForce>();

			foreach (var boltInternalForcesLoadCase in BoltInternalForcesLoadCases)
			{
				double Qy = 0;
				double Qz = 0;
				double N = 0;
				foreach (var boltInternalForces in boltInternalForcesLoadCase.Value.BoltsForces)
				{
					// Only the first shear plane of each bolt counts here, for N and for shear
					// alike.
					Qy += boltInternalForces.Value.FirstOrDefault().Qy;
					Qz += boltInternalForces.Value.FirstOrDefault().Qz;
					N += boltInternalForces.Value.FirstOrDefault().N;
				}
				var integralForce = new InternalForce(N, Qy, Qz, 0, 0, 0);
				// Keys are the load-case keys of the input. One integral force is kept per load
				// case.
				connectorsIntegralForces.Add(boltInternalForcesLoadCase.Key, integralForce);
			}

			return connectorsIntegralForces;
		}
		
		/// <summary>
		/// Calculate the value of shear breakout factor.
		/// Angle between shear force vector and concrete block normal vector + 180.
		/// Should be in range from 180 to 270.
		/// </summary>
		/// <param name="shearBreakOutForceVec"></param>
		/// <param name="segment"></param>
		/// <param name="normVec"></param>
		/// <returns></returns>
		public static double CalculateShearBreakoutAlphaV(Vector3D shearBreakOutForceVec, ISegment3D segment, Vector3D normVec)
		{
			// The cross product turns the segment direction into the perpendicular of the edge
			// within the block plane.
			Vector3D segmentVec = AnalyticGeometryCalculator.GetVectorFromSegment(segment) * normVec;
			return AnalyticGeometryCalculator.GetAngleBetweenVectors(shearBreakOutForceVec, segmentVec, true);
		}
		
		/// <summary>
		/// Gets integral forces of connectors.
		/// </summary>
		/// <param name="BoltInternalForcesLoadCases"></param>
		/// <returns></returns>
		public static IDictionary<int, IInternalForce> GetConnectorsIntegralForce(IDictionary<int, BoltInternalForces> BoltInternalForcesLoadCases, IList<int> connectorIds = null)
		{
			IDictionary<int, IInternalForce> connectorsIntegralForces = new Dictionary<int, IInternalForce>();
			foreach (var boltInternalForcesLoadCase in BoltInternalForcesLoadCases)
			{
				double Qy = 0;
				double Qz = 0;
				double N = 0;
				foreach (var boltInternalForces in boltInternalForcesLoadCase.Value.BoltsForces)
				{
					if(connectorIds == null || connectorIds.Contains(boltInternalForces.Key))
					{
						// N comes from the first plane only, while Qy and Qz are summed over all
						// planes of the bolt. A null connectorIds includes every bolt.
						N += boltInternalForces.Value.FirstOrDefault().N;
						foreach (IInternalForce boltForce in boltInternalForces.Value)
						{
							Qy += boltForce.Qy;
							Qz += boltForce.Qz;
						}				
					}
				}
				var integralForce = new InternalForce(N, Qy, Qz, 0, 0, 0);
				connectorsIntegralForces.Add(boltInternalForcesLoadCase.Key, integralForce);
			}

			return connectorsIntegralForces;
		}

		/// <summary>
		/// Gets number of tensioned connectors in all load cases.
		/// </summary>
		/// <param name="BoltInternalForcesLoadCases"></param>
		/// <returns></returns>
		public static int GetNumOfTensionedConnectors(IDictionary<int, BoltInternalForcesShearPlanes> BoltInternalForcesLoadCases)
		{
			int numOfTensionedConnectors = BoltInternalForcesLoadCases.Values
			.Count(f => f.FirstOrDefault().N > 0);
			return numOfTensionedConnectors;
		}

		/// <summary>
		/// Get tensioned connectors.
		/// </summary>
		/// <param name="allConnectors"></param>
		/// <param name="allConnectorForces"></param>
		/// <returns></returns>
		public static IList<IConnector> GetTensionedConnectors(IList<IConnector> allConnectors, IDictionary<int, BoltInternalForcesShearPlanes> allConnectorForces)
		{
			BoltInternalForcesShearPlanes internalForces;
			IList<IConnector> tensionedConnectors = new List<IConnector>();

			foreach (IConnector connector in allConnectors)
			{
				if (allConnectorForces.TryGetValue(connector.UniqueId, out internalForces))
				{
					// One tensioned plane in any entry is enough. Connectors without forces are
					// skipped.
					if (internalForces.Any(f => f.N > 0))
					{
						tensionedConnectors.Add(connector);
					}
				}
			}

			return tensionedConnectors;
		}

		/// <summary>
		/// Gets global vector of shear force or break out shared by connectors.
		/// </summary>
		/// <param name="areAllGridAnchorsCriticalAndCreateSeparateBreakoutCones"></param>
		/// <param name="boltLCS"></param>
		/// <param name="gridLCS"></param>
		/// <param name="shearForceVec"></param>
		/// <param name="shearBreakOutForceVec"></param>
		/// <returns></returns>
		public static Vector3D GetGlobalShearVector(bool areAllGridAnchorsCriticalAndCreateSeparateBreakoutCones, IMatrix44 boltLCS, IMatrix44 gridLCS, Vector3D shearForceVec, Vector3D shearBreakOutForceVec)
		{
			var globalShearForceVec = new Vector3D(0, 0, 0);

			// Separate cones use the bolt's own vector in the bolt LCS. Otherwise the grid-level
			// breakout vector in the grid LCS is used.
			if (areAllGridAnchorsCriticalAndCreateSeparateBreakoutCones)
			{
				globalShearForceVec = boltLCS.TransformToGCS(shearForceVec);
			}
			else
			{
				globalShearForceVec = gridLCS.TransformToGCS(shearBreakOutForceVec);
			}

			return globalShearForceVec;
		}
		
		/// <summary>
		/// Returns all concrete blocks related to anchor grids
		/// </summary>
		/// <param name="agrids"></param>
		/// <returns></returns>
		public static IDictionary<int, IConcreteBlock> ConcreteBlocks(IEnumerable<IOpenAnchorGrid> agrids)
		{
			IDictionary<int, IConcreteBlock> blocks = new Dictionary<int, IConcreteBlock>();
			foreach (var agrid in agrids)
			{
				// Blocks are deduplicated by UniqueId, and the first grid's instance is kept.
				if (agrid.ConcreteBlock != null && !blocks.ContainsKey(agrid.ConcreteBlock.UniqueId))
				{
					blocks.Add(agrid.ConcreteBlock.UniqueId, agrid.ConcreteBlock);
				}
			}
			return blocks;
		}

		/// <summary>
		/// Transforms connector position in grid to concrete block GCS.
		/// </summary>
		/// <param name="connector"></param>
		/// <param name="concreteBlock"></param>
		/// <returns></returns>
		public static IPoint3D TransformConnectorToConcreteBlockGCS(IConnector connector, IConcreteBlock concreteBlock)
		{
			var connectorPointInGrid = new Point3D { X = connector.PositionInGrid.X, Y = connector.PositionInGrid.Y, Z = 0 };
			return concreteBlock.LCS.TransformToGCS(connectorPointInGrid);
		}
		
		/// <summary>
		/// Gets connections between concrete blocks and anchor grids.
		/// </summary>
		/// <param name="anchorGrids"></param>
		public static IDictionary<IConcreteBlock, IList<IOpenAnchorGrid>> GetConcreteBlocksAnchorGrids(IList<IOpenAnchorGrid> anchorGrids)
		{
			IDictionary<IConcreteBlock, IList<IOpenAnchorGrid>> concreteBlocksAnchorGrids = new Dictionary<IConcreteBlock, IList<IOpenAnchorGrid>>();

			// Every grid must have a concrete block, because Equals is called on it. Grouping
			// follows the block's own equality.
			foreach (var concreteBlock in anchorGrids.Select(a => a.ConcreteBlock).Distinct().ToList())
			{
				IList<IOpenAnchorGrid> grids = new List<IOpenAnchorGrid>();
				foreach (var anchorGrid in anchorGrids)
				{
					if(anchorGrid.ConcreteBlock.Equals(concreteBlock))
					{
						grids.Add(anchorGrid);
					}
				}
				concreteBlocksAnchorGrids.Add(concreteBlock, grids);
				
			}
			
			return concreteBlocksAnchorGrids;
		}

		/// <summary>
		/// Merges grids which have the common base plate, heads and shafts and move anchors to one grid.
		/// Return merged grids which have common base plate and concentrate anchors to one grid object.
		/// </summary>
		/// <param name="anchorGrids"></param>
		/// <returns></returns>
		public static IList<IOpenAnchorGrid> MergeGridsWithCommonBasePlate(IList<IOpenAnchorGrid> anchorGrids)
		{
			// The list must not be empty. Clones are returned, so the input grids and their
			// anchors are not changed.
			IList<IOpenAnchorGrid> gridsWithCommonBasePlate = new List<IOpenAnchorGrid>{anchorGrids[0].CloneOpenAnchorGrid()};

			foreach (var anchorGrid in anchorGrids.Skip(1)) 
			{
				// An anchor grid joins the first collected grid whose grid and anchors compare
				// equal. Otherwise it starts a new group.
				var gridWithCommonBasePlate = gridsWithCommonBasePlate.FirstOrDefault(g => CalcHelper.AreGridsEqual(g, anchorGrid) && CalcHelper.AreAnchorsInGridsEqual (g, anchorGrid) );
				if (gridWithCommonBasePlate != null)
				{
					foreach (var anchor in anchorGrid.Fasteners)
					{
						gridWithCommonBasePlate.Fasteners.Add(anchor.Clone());
					}
				} 
				else 
				{
					gridsWithCommonBasePlate.Add(anchorGrid.CloneOpenAnchorGrid());
				}
			}
			return gridsWithCommonBasePlate;
		}

		public static double GetSegmentDictionaryValue(IDictionary<ISegment3D, double> dictionary, ISegment3D segment)
		{
			// A missing segment gives 0.
			dictionary.TryGetValue(segment, out var distance);
			return distance;
		}

		public static IList<ShearBreakoutAreaSegmentAnchorGroup> GetSegmentDictionaryValue(IDictionary<ISegment3D, IList<ShearBreakoutAreaSegmentAnchorGroup>> dictionary, ISegment3D segment)
		{
			if (dictionary.TryGetValue(segment, out var anchorGroups))
			{
				return anchorGroups;
			}

			return null;
		}

		public static IList<int> GetSegmentDictionaryValue(IDictionary<ISegment3D, IList<IList<int>>> dictionary, ISegment3D segment, int uniqueId)
		{
			if (dictionary.TryGetValue(segment, out var anchorIDs))
			{
				foreach (var otherIDs in anchorIDs)
				{
					// Returns the first ID group on that segment that contains the connector.
					if (otherIDs.Contains(uniqueId))
					{
						return otherIDs;
					}
				}
			}

			return null;
		}

		public static ShearBreakoutAreaSegmentAnchorGroup GetSegmentDictionaryValue(IDictionary<ISegment3D, IList<ShearBreakoutAreaSegmentAnchorGroup>> dictionary, ISegment3D segment, int uniqueId)
		{
			if (dictionary.TryGetValue(segment, out var anchorGroups))
			{
				foreach (var anchorGroup in anchorGroups)
				{
					foreach (var anchorGroupItem in anchorGroup.Items)
					{
						if (anchorGroupItem.AnchorGeometry.Anchor.UniqueId == uniqueId)
						{
							return anchorGroup;
						}
					}
				}
			}

			return null;
		}

		public static Vector3D ExtractShearBreakOutForce(ShearBreakoutAreaSegmentAnchorGroup anchorGroup, ISegment3D seg, int loadCaseId, IList<int> listOfSegmentCriticalAnchorIDs)
		{
			Vector3D vector = new Vector3D();
			foreach (var anchorGeom in anchorGroup.GridGeometry.ListOfAnchorGeoms)
			{
				// Sums the vectors of the critical anchors for this load case and segment. Missing
				// entries add nothing, so none gives the zero vector.
				if (listOfSegmentCriticalAnchorIDs.Contains(anchorGeom.Anchor.UniqueId))
				{
					if (anchorGeom.ShearForceVectors.TryGetValue(loadCaseId, out var dicVectors))
					{
						if (dicVectors.TryGetValue(seg, out var vec))
						{
							vector += vec;
						}
					}
				}

			}

			return vector;
		}

		public static double GetSegmentDictionaryValue(IDictionary<int, IDictionary<ISegment3D, double>> dictionary, ISegment3D segment, int loadCaseId)
		{
			if (dictionary.TryGetValue(loadCaseId, out var distancesDict))
			{
				if (distancesDict.TryGetValue(segment, out var forceInDecreaseDir))
				{
					return forceInDecreaseDir;
				}
			}

			// A missing load case or segment gives 0.
			return 0;
		}

		public static double CalculateGridIntegralShearForce(IDictionary<ISegment3D, double> criticalSegmentsIntegralForces)
		{
			double gridIntegralShearForceQy = 0;
			foreach (KeyValuePair<ISegment3D, double> criticalSegmentIntegralForce in criticalSegmentsIntegralForces)
			{
				if (criticalSegmentIntegralForce.Value > 0)
				{
					// Only positive segment forces contribute, as a square root of a sum of
					// squares. Example: 3 and 4 give 5, and a value of -2 adds nothing.
					gridIntegralShearForceQy += Math.Pow(criticalSegmentIntegralForce.Value, 2);
				}
			}
			return Math.Sqrt(gridIntegralShearForceQy);
		}

		public static double CalculateGridIntegralShearForceSE(IDictionary<ISegment3D, double> criticalSegmentsIntegralForces, ISegment3D segment, int anchorsCount, int criticalSegmentAnchorsCount)
		{
			double gridIntegralShearForceQy = 0;
			foreach (KeyValuePair<ISegment3D, double> criticalSegmentIntegralForce in criticalSegmentsIntegralForces.Where(x => x.Value > 0))
			{
				// Only the given segment keeps its full value. Other segments are scaled by
				// criticalSegmentAnchorsCount / anchorsCount. Example: a value of 10 with 4
				// anchors and 2 critical gives 5. Non-positive values are skipped, as in
				// CalculateGridIntegralShearForce.
				gridIntegralShearForceQy += criticalSegmentIntegralForce.Key.Equals(segment) ?
					Math.Pow(criticalSegmentIntegralForce.Value, 2) : Math.Pow(criticalSegmentIntegralForce.Value / anchorsCount * criticalSegmentAnchorsCount, 2);
			}
			return Math.Sqrt(gridIntegralShearForceQy);
		}

		/// <summary>
		/// Is cross section circular? E.g. cross section of an anchor.
		/// </summary>
		/// <param name="crossSection"></param>
		/// <returns></returns>
		public static bool IsCrossSectionCircular(ICrossSection crossSection)
		{
			return crossSection.Components.Items.Any(c => c.Geometry is CssSteelCircularHollow);
		}

		/// <summary>
		/// If cross section is circular than return its radius otherwise null.
		/// </summary>
		/// <param name="crossSection"></param>
		/// <returns></returns>
		public static double? GetCircularCrossSectionRadius(ICrossSection crossSection)
		{
			if(IsCrossSectionCircular(crossSection))
			{
				return (crossSection.Components.Items.First(c => c.Geometry is CssSteelCircularHollow).Geometry as CssSteelCircularHollow).Radius;
			}
			return null;
		}

		/// <summary>
		/// Are all base plates anchors of samy type?
		/// </summary>
		/// <param name="anchorGrids"></param>
		/// <returns></returns>
		public static bool AreBasePlatesAnchorsOfSameType(IEnumerable<IOpenAnchorGrid> anchorGrids)
		{
			foreach (IOpenAnchorGrid anchorGrid1 in anchorGrids)
			{
				foreach (IOpenAnchorGrid anchorGrid2 in anchorGrids)
				{
					// Pairs include each grid with itself. The result is false only when two grids
					// share a base plate but their anchors differ.
					if( (!CalcHelper.AreAnchorsInGridsEqual(anchorGrid1, anchorGrid2)) && anchorGrid1.BasePlate.UniqueId == anchorGrid2.BasePlate.UniqueId)
					{
						return false;
					}
				}
			}
			return true;
		}

		/// <summary>
		/// Check size anchors in grids
		/// </summary>
		/// <param name="anchorGrids"></param>
		/// <returns></returns>
		public static bool AreAnchorsOfSameSize(IEnumerable<IOpenAnchorGrid> anchorGrids)
		{
			// Only the first fastener of each grid is compared. An empty sequence gives a count of
			// 0 and so returns false.
			return anchorGrids.Select(a => a.Fasteners.FirstOrDefault().Properties.Diameter).Distinct().Count() == 1;
		}

		/// <summary>
		/// Check length in anchors in grids
		/// </summary>
		/// <param name="anchorGrids"></param>
		/// <returns></returns>
		public static bool AreAnchorsOfSameLength(IEnumerable<IOpenAnchorGrid> anchorGrids)
		{
			// Only the first fastener of each grid is compared. An empty sequence returns false.
			return anchorGrids.Select(a => a.Fasteners.FirstOrDefault().Length).Distinct().Count() == 1;
		}

		/// <summary>
		/// Check type anchors in grids
		/// </summary>
		/// <param name="anchorGrids"></param>
		/// <returns></returns>
		public static bool AreAnchorsOfSameType(IEnumerable<IOpenAnchorGrid> anchorGrids)
		{
			return anchorGrids.Select(a => a.AnchorTypeData).Distinct().Count() == 1;
		}

		/// <summary>
		/// Test if text contains another text. NOTE: Doesn't work for international characters.
		/// </summary>
		/// <param name="sourceStr"></param>
		/// <param name="containedStr"></param>
		/// <returns></returns>
		public static bool Contains(this string sourceStr, string containedStr, StringComparison compare)
		{
			// An ordinal or ignore-case comparison depends entirely on the passed
			// StringComparison.
			return sourceStr.IndexOf(containedStr, compare) >= 0;
		}

		/// <summary>
		/// Set default butt weld results. 
		/// </summary>
		/// <param name="weldStructData"></param>
		/// <param name="weldLoadData"></param>
		/// <param name="weldResData"></param>
		public static void SetButtWelds(WeldStructData weldStructData, WeldLoadData weldLoadData, IDictionary<int, IBaseCheckResData> weldResData)
		{
			foreach (var weld in weldStructData.ConnectionWelds)
			{
				// CJP placement counts as a butt weld even without the butt-weld flag.
				if (weld.Value.WeldType.HasFlag(WeldTypeCode.IsButtWeld4) || (weld.Value.Placement == WeldLinePlacemet.CJP))
				{
					// For intermittent welds the length is measured on the intermittent segment
					// geometry.
					IWeldGeometry weldGeometry = weld.Value.WeldType.HasFlag(WeldTypeCode.IsIntermittentWeld256) ? (weld.Value as IIntermittentWeld).GetIntermittentSegments() : weld.Value.Geometry;
					// NaN marks values that are not computed for butt welds. Status flags start as
					// satisfied.
					WeldCheckResDataExt current = new WeldCheckResDataExt
					{
						LoadCase = "-",

						Name = weld.Value.Name,
						Length = weldGeometry.Line1.GetLength(),
						LengthElem = double.NaN,
						Thickness = double.NaN,
						MaterialName = weld.Value.Material.Name,
						Fn = double.NaN,
						Rnd = double.NaN,

						MaxUnityCheck = double.NaN,
						UnityCheckWeld = double.NaN,
						UnityCheckStress = double.NaN,
						UnityCheckBaseMetal = double.NaN,
						CheckStatus = true,
						WeldType2 = WeldTypeCode.NoneWeld0,
						IsDetailingStatusOK = true,
						IsDetailingStatusForReportOK = true,
						IsButtWeld = true,

						SigmaPerpendicular = double.NaN,
						SigmaPerpendicularMax =  double.NaN,
						SigmaPerpendicularResistance = double.NaN,
						EquivalentStressResistance = double.NaN,
						MaxEquivalentStress = double.NaN,
						Taux = double.NaN,
						Tauy = double.NaN,

						PlasticStrain = double.NaN,
						PlasticCapacity = double.NaN,
						BetaW = double.NaN,
						LengthElemReduced = double.NaN

					};
					// Add throws if the weld already has a result, so this must run before other
					// results are stored for the same key.
					weldResData.Add(weld.Key, current);
				}
			}
		}

		/// <summary>
		/// Consolidate closed section welds.
		/// </summary>
		/// <param name="weldStructData"></param>
		/// <param name="weldLoadData"></param>
		/// <returns></returns>
		public static IDictionary<IOpenWeld, int> ConsolidateClosedSectionWelds(WeldStructData weldStructData, WeldLoadData weldLoadData)
		{
			IDictionary<IOpenWeld, IList<int>> weldsToCompare = new Dictionary<IOpenWeld, IList<int>>();
			IDictionary<IOpenWeld, int> weldsToConsolidate = new Dictionary<IOpenWeld, int>();

			// Obtain all welds with only one stress value. Get UniqueId of its connected parts.
			foreach (var weldResultValuesLoadCase in weldLoadData.WeldResultValuesLoadCases.Values)
			{
				foreach (var weldStresses in weldResultValuesLoadCase.WeldStresses)
				{
					// Only welds with a single stress value are gathered. The first load case that
					// lists a weld sets its part ids.
					if (weldStresses.Value.Count == 1)
					{
						IOpenWeld openWeld;
						if (weldStructData.ConnectionWelds.TryGetValue(weldStresses.Key, out openWeld))
						{
							IList<int> weldConnectedPartsUniqueIds = new List<int>();
							{
								foreach (IWeldable p in openWeld.ConnectedParts)
									weldConnectedPartsUniqueIds.Add(p.UniqueId);
							}

							if (!weldsToCompare.TryGetValue(openWeld, out _))
							{
								weldsToCompare.Add(openWeld, weldConnectedPartsUniqueIds);
							}
						}
					}
				}
			}

			foreach (var connectedPartsList1 in weldsToCompare)
			{
				int weldsCount = 0;
				foreach (var weldToCompare in weldsToCompare)
				{
					// Counts welds whose parts include all of this weld's parts. The weld matches
					// itself, so every count is at least 1.
					if (connectedPartsList1.Value.All(conPartName => weldToCompare.Value.Contains(conPartName)))
					{
						weldsCount++;
					}
				}
				weldsToConsolidate.Add(connectedPartsList1.Key, weldsCount);
			}

			return weldsToConsolidate;
		}

		/// <summary>
		/// Método para comprobar que dos listas contienen los mismos elementos independientemente de su orden
		/// </summary>
		/// <param name="list1"></param>
		/// <param name="list2"></param>
		/// <returns></returns>
		public static bool AreListsEqual<T>(IEnumerable<T> list1, IEnumerable<T> list2)
		{
			// Set semantics apply, so order and duplicates are ignored. [a, a, b] equals [b, a].
			var differenceQuery1 = list1.Except(list2);
			var differenceQuery2 = list2.Except(list1);

			return !differenceQuery1.Any() && !differenceQuery2.Any();
		}

		/// <summary>
		/// Gets shear force transfer method according to which shear force should be calculated.
		/// </summary>
		/// <param name="openAnchorGrid"></param>
		/// <param name="anchorCheckResDataExt"></param>
		public static void GetShearForceTransferMethod(IOpenAnchorGrid openAnchorGrid, AnchorCheckResDataExt anchorCheckResDataExt)
		{
			anchorCheckResDataExt.ShearForceTransfer = openAnchorGrid.ShearForceTransfer;
		}

		/// <summary>
		/// Update check result for weld or anchor in results dictionary.
		/// </summary>
		/// <param name="results"></param>
		/// <param name="currentCheckResData"></param>
		/// <param name="uniqueId"></param>
		public static void UpdateCheckResults(IDictionary<int, IBaseCheckResData> results, IBaseCheckResData currentCheckResData, int uniqueId)
		{
			// Check if results dictionary contains key
			if (results.TryGetValue(uniqueId, out var previousCheckResData))
			{
				// Use just the maximum value of an item with a specific UniqueId
				if (currentCheckResData.MaxUnityCheck >= previousCheckResData.MaxUnityCheck)
				{
					currentCheckResData.CopyAllCommonPropertiesTo(previousCheckResData);
				}
			}
			// Otherwise add current check result to the result dictionary
			else
			{
				// The first result for an id is stored by reference.
				results.Add(uniqueId, currentCheckResData);
			}
		}

		/// <summary>
		/// Runs the check of detailing
		/// </summary>
		public static void CheckWeldsDetailing(IConnectionSetup connectionAnalysisSetup, CodeType codeType, IOpenWeld weld, WeldCheckResDataExt weldCheckResDataExt)
		{
			// With detailing off, the status fields keep their earlier values.
			if (connectionAnalysisSetup.CheckDetailing)
			{
				var weldDetailingData = new WeldDetailingData(weld, weldCheckResDataExt);
				var weldDetailingConstraints = CodeSpecificFactory.CreateCodeSpecificObject<IDetailingConstraints>(codeType);

				var detailingChecksWeld = new DetailingChecksWeld(codeType, weld);
				WeldDetailingCalculator weldDetailingCalculator = GetWeldDetailingCalculator(codeType, weld, weldCheckResDataExt, weldDetailingData, weldDetailingConstraints, detailingChecksWeld);

				weldDetailingCalculator.ExecuteChecks();

				weldCheckResDataExt.IsDetailingStatusOK = detailingChecksWeld.AreAllDetailingChecksSatisfying();
				weldCheckResDataExt.IsDetailingStatusForReportOK = detailingChecksWeld.IsDetailingStatusForReportOK();
				weldCheckResDataExt.DetailingChecksWeld = detailingChecksWeld;
			}
		}

		private static WeldDetailingCalculator GetWeldDetailingCalculator(CodeType codeType, IOpenWeld weld, WeldCheckResDataExt weldCheckResDataExt, WeldDetailingData weldDetailingData, IDetailingConstraints weldDetailingConstraints, DetailingChecksWeld detailingChecks)
		{
			switch (codeType)
			{
				case CodeType.EN1993_2005:
					return new WeldDetailingCalculatorEN(weld, weldDetailingData, weldDetailingConstraints, weldCheckResDataExt, detailingChecks);
				case CodeType.IS800_2007:
					return new WeldDetailingCalculatorIS(weld, weldDetailingData, weldDetailingConstraints, weldCheckResDataExt, detailingChecks);
				// Codes without their own calculator fall back to the generic checks.
				default:
					return new WeldDetailingCalculator(weld, weldDetailingData, weldDetailingConstraints, weldCheckResDataExt, detailingChecks);
			}
		}

		/// <summary>
		/// Get list value safe 
		/// </summary>
		/// <param name="list">list of values</param>
		/// <param name="index"></param>
		/// <param name="defValue"></param>
		/// <returns></returns>
		public static double GetListValueSafe(IList<double> list, int index, double defValue)
		{
			// The index must be non-negative. Only indices past the end fall back to defValue.
			if(list.Count > 0 && index < list.Count)
			{
				return list[index];
			}

			return defValue;
		}
		
		/// <summary>
		/// Breaks into the debugger when the connector has the given id.
		/// </summary>
		/// <param name="connector"></param>
		/// <param name="id"></param>
		public static void BreakOnConnector(IConnector connector, int id)
		{
			if (connector.UniqueId == id)
			{
				Debugger.Break();
			}
		}
		
		/// <summary>
		/// Breaks into the debugger when the weld has the given id.
		/// </summary>
		/// <param name="weld"></param>
		/// <param name="id"></param>
		public static void BreakOnWeld(IOpenWeld weld, int id)
		{
			if (weld.UniqueId == id)
			{
				Debugger.Break();
			}
		}

		/// <summary>
		/// Gets shear force vector in gcs for shear on the base plate.
		/// </summary>
		/// <param name="basePlateShearForceVector"></param>
		/// <param name="basePlate"></param>
		/// <param name="shearIron"></param>
		/// <returns></returns>
		public static Vector3D GetShearForceVectorInGCS(Vector3D basePlateShearForceVector, IOpenPlate basePlate, IShearIron shearIron)
		{
			Matrix44 rotationMatrix = new Matrix44(basePlate.LCS);
			// The base plate LCS is rotated about its own Z axis by the shear iron rotation. The Z
			// component of the input is dropped.
			rotationMatrix.Rotate(shearIron.Rotation, rotationMatrix.AxisZ);
			var x = basePlateShearForceVector.DirectionX;
			var y = basePlateShearForceVector.DirectionY;
			Vector3D localShearVector = new Vector3D(x, y, 0);
			return rotationMatrix.TransformToGCS(localShearVector);
		}

		public static string GetWeldMinFuName(this IOpenWeld wld)
		{
			string minFuName = string.Empty;
			// An explicit welding material takes precedence over comparing Fu values.
			if (wld.Material.WeldingMaterial is IWeldingMaterial weldingMaterial)
			{
				return weldingMaterial.Name;
			}
			else
			{
				// ConnectedParts needs at least two entries. Parts that are not plates count as
				// absent.
				IPlate connectedPart1 = (wld.ConnectedParts[0] as IPlate);
				IPlate connectedPart2 = wld.ConnectedParts[1] as IPlate;
				if (connectedPart2 == null && connectedPart1 == null)
				{
					minFuName = wld.Material.Name;
				}
				else if (connectedPart2 == null)
				{
					double fu_1 = AnalysisModelCreatorOperations.GetMaterialFu(connectedPart1.Material, connectedPart1.Thickness);
					double fu_3 = wld.Material.Fu;
					double minFu = Math.Min(fu_1, fu_3);

					// On equal Fu, preference goes to part 1, then part 2, then the weld material.
					if (minFu == fu_1)
					{
						minFuName = connectedPart1.Material.Name;
					}
					else if (minFu == fu_3)
					{
						minFuName = wld.Material.Name;
					}
				}
				else if (connectedPart1 == null)
				{
					double fu_2 = AnalysisModelCreatorOperations.GetMaterialFu(connectedPart2.Material, connectedPart2.Thickness);
					double fu_3 = wld.Material.Fu;
					double minFu = Math.Min(fu_2, fu_3);

					if (minFu == fu_2)
					{
						minFuName = connectedPart2.Material.Name;
					}
					else if (minFu == fu_3)
					{
						minFuName = wld.Material.Name;
					}
				}
				else
				{
					double fu_1 = AnalysisModelCreatorOperations.GetMaterialFu(connectedPart1.Material, connectedPart1.Thickness);
					double fu_2 = AnalysisModelCreatorOperations.GetMaterialFu(connectedPart2.Material, connectedPart2.Thickness);
					double fu_3 = wld.Material.Fu;
					double minFu = Math.Min(fu_1, Math.Min(fu_2, fu_3));

					if (minFu == fu_1)
					{
						minFuName = connectedPart1.Material.Name;
					}
					else if (minFu == fu_2)
					{
						minFuName = connectedPart2.Material.Name;
					}
					else if (minFu == fu_3)
					{
						minFuName = wld.Material.Name;
					}
				}
				return minFuName;
			}
		}

		/// <summary>
		/// Gets shear force vectors in shear planes.
		/// </summary>
		/// <param name="boltLCS"></param>
		/// <param name="boltInternalForcesShearPlanes"></param>
		/// <returns></returns>
		public static ShearForcesInShearPlanes GetShearForcesInShearPlanes(IMatrix44 boltLCS, BoltInternalForcesShearPlanes boltInternalForcesShearPlanes)
		{
			ShearForcesInShearPlanes shearForcesInShearPlanes = new ShearForcesInShearPlanes(boltLCS);
			foreach (var internalForce in boltInternalForcesShearPlanes)
			{
				shearForcesInShearPlanes.AddShearForces(new InternalShearForces(internalForce.Qy, internalForce.Qz));
			}
			return shearForcesInShearPlanes;
		}

		public static double GetWeldThickness(IOpenWeld weld)
		{
			if (weld.WeldType.IsPJP())
			{
				// PJP welds scale Size by √2. Example: 5 gives about 7.07.
				return weld.Size * Math.Sqrt(2);
			}
			return weld.Size;
		}

		public static double GetLegSize(IOpenWeld weld)
		{
			// This always scales by √2, whatever the weld type.
			return weld.Size * Math.Sqrt(2);
		}

		public static double GetWeldBaseMetalUltimateStrength(IOpenWeld weld)
		{
			// Takes the lowest fu among the connected parts.
			return weld.ConnectedParts.Min(p => (p.Material as IMatSteel).fu);
		}

		public static bool IsConnectorInCollection(IConnector connector, IEnumerable<IConnector> connectorData)
		{
			// A null collection counts as not containing the connector. Matching is by UniqueId,
			// not by reference.
			if(connectorData == null)
			{
				return false;
			}

			return connectorData.Any(x => x.UniqueId == connector.UniqueId);
		}

		public static double GetMinimumSpacingBetweenAnchorsForSidefaceBlowoutCalculation(IAncAnchorGeometryData anchorGeometryData)
		{
			// Zero spacings are ignored. Example: Sx = 0 and Sy = 80 give 80, and when both are 0
			// the result is 0.
			return Enumerable.Min(new double[] { anchorGeometryData.SxAnc, anchorGeometryData.SyAnc }.Where(s => s != 0).DefaultIfEmpty(0));
		}

	}
}
