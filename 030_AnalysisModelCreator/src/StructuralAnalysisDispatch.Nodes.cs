using System.Collections.Generic;
using System.Linq;
using AnalysisModel;
using GALVENO.DataModel;
using GALVENO.Geometry3D;
using GALVENO.StructModel.Loading;
using GALVENO.StructModel.Structure;

namespace AnalysisModelCreator
{
	public partial class StructuralAnalysisDispatch
	{
		/// <summary>
		/// Gravity acceleration of the self weight (the dispatch turns masses into forces with the
		/// same value).
		/// </summary>
		private const double SelfWeightAcceleration = 9.81;

		/// <summary>
		/// Tolerance within which an analysis node lies on a point of the structural model (as the
		/// mesh of the lines takes its points).
		/// </summary>
		private const double AnalysisNodeTolerance = 0.0001;

		/// <summary>
		/// The self weight of a load case: gravity downwards (global -Z) in the case's load set.
		/// </summary>
		private void AddSelfWeight(ILoadCase loadCase, SolverLoadCase solverLoadCase)
		{
			solverLoadCase.LoadsGravity.Add(new LoadGravity
			{
				ID = solverLoadCase.ID,
				Acceleration = SelfWeightAcceleration,
				GlobalVecX = 0,
				GlobalVecY = 0,
				GlobalVecZ = -1
			});
		}

		/// <summary>
		/// The points of the structural model by their ids.
		/// </summary>
		private IDictionary<int, IPoint3D> GetStructuralNodes(IContainerStorage structuralModel)
		{
			return structuralModel.GetContainer<IPoint3D>().GetElements().ToDictionary(it => it.Key, it => it.Value);
		}

		/// <summary>
		/// Each segment of the outlines and openings of the 2D members' regions with its region (the
		/// first region a shared segment belongs to).
		/// </summary>
		private IDictionary<ISegment3D, IRegion3D> MapRegion3D(IContainerStorage structuralModel)
		{
			var map = new Dictionary<ISegment3D, IRegion3D>();
			if (!structuralModel.IsContainer<IElement2D>())
			{
				return map;
			}

			foreach (IElement2D element in structuralModel.GetContainer<IElement2D>())
			{
				IRegion3D region = element.GeometricRegion;
				if (region == null)
				{
					continue;
				}

				var lines = new List<IPolyLine3D> { region.Outline };
				lines.AddRange(region.Openings);
				foreach (IPolyLine3D line in lines.Where(it => it != null))
				{
					foreach (ISegment3D segment in line.Segments)
					{
						if (!map.ContainsKey(segment))
						{
							map.Add(segment, region);
						}
					}
				}
			}

			return map;
		}

		/// <summary>
		/// The analysis node that lies on the given point of the structural model (a point on a
		/// line, meshed into the line's nodes); null when no node lies there.
		/// </summary>
		private Node GetAnalysisNode(IPoint3D point, IAnalysisModel analysisModel)
		{
			return analysisModel.Nodes.OfType<Node>().FirstOrDefault(node => ((IPoint3D)node).IsEqualWithTolerance(point, AnalysisNodeTolerance));
		}

		/// <summary>
		/// The nodes in the local system of a region: new nodes with the ids of the given ones and
		/// their coordinates in the system.
		/// </summary>
		private static IList<IPoint3D> TransFromGcsToLcs(IMatrix44 lcs, IList<IPoint3D> nodes)
		{
			var result = new List<IPoint3D>(nodes.Count);
			foreach (IPoint3D node in nodes)
			{
				IPoint3D local = lcs.TransformToLCS(node);
				result.Add(new Node(local.X, local.Y, local.Z) { Id = (node as IModelItem).Id });
			}

			return result;
		}
	}
}
