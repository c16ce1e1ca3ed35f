/*
 * Builds contour lines for one 2D structural element from FEM results. GenerateIsolines can refill
 * a graphic FEM mesh, then splits the result range into StepCount bands and traces one isoline at
 * each band's midpoint. Tracing walks every triangle or quad edge by edge. GetLine interpolates
 * where the contour crosses an edge and pairs two crossings into a segment through a shared
 * firstPoint. Segments go to Isoline.AddLine, which chains them into polylines. BaseIsolines is
 * cleared and refilled on every call, and an optional zero line is placed beside the band that
 * straddles zero.
 */
using AnalysisModel;
using GALVENO.Geometry3D;
using GALVENO.Results;
using GALVENO.Results.Presenter;
using GALVENO.StructModel.Structure;
using System.Collections.Generic;
using System.Windows.Media;

namespace GALVENO.GraphlorlaNex.Strategy.RegionStrategy
{
	public class Isolines
	{
		/// <summary>
		/// When set, an extra black isoline at value 0 is traced for each band whose range contains
		/// zero strictly inside it.
		/// </summary>
		public bool AddZeroIsoline { get; set; }

		/// <summary>
		/// Number of bands; zero or a negative count yields no isolines at all.
		/// </summary>
		public int StepCount { get; set; }
		public ICollection<Isoline> BaseIsolines { get; } 

		public Isolines()
		{
			AddZeroIsoline = false;
			BaseIsolines = new List<Isoline>();
		}

		public void Clear() 
		{ 
			BaseIsolines.Clear();
		}

		/// <summary>
		/// Rebuilding the mesh is optional and separate from the contours; BaseIsolines is
		/// recomputed whether or not the mesh is rebuilt.
		/// </summary>
		public void GenerateIsolines(IElement2D structElement2D, IAnalysisModel analysisModel, IResultsData results, IResultsSettings resultsSettings,
			bool prepareFemMesh, GraphicFemMesh geometryFemMesh, bool meshDeformed, double deforIncrease)
		{
			if (prepareFemMesh && geometryFemMesh != null)
			{
				// The mesh is emptied first, then filled from this element's node displacements,
				// deformed and scaled by deforIncrease when meshDeformed is set.
				geometryFemMesh.Clear();
				var nodes = results.NodesDxyz;
				FemMeshHelper.ConvertToGeometry(structElement2D.Id, analysisModel, nodes, geometryFemMesh,
					meshDeformed, deforIncrease);
			}
			PrepareIsolinesFromResults(structElement2D, results, resultsSettings, analysisModel); 
		}

		void PrepareIsolinesFromResults(IElement2D structElement2D, IResultsData results,
			IResultsSettings resultsSettings, IAnalysisModel analysisModel)
		{
			BaseIsolines.Clear();
			if (StepCount <= 0)
				return;
			// PrepareIsobandLimits receives StepCount and the overall min and max of the results;
			// each resulting band becomes one isoline.
			Isobands isobands = new Isobands(20);
			isobands.PrepareIsobandLimits(StepCount, results.MinValue, results.MaxValue);
			foreach (Isoband isoband in isobands.BaseBands)
			{
				Isoline isoline = new Isoline(isoband);
				PrepareIsoline(structElement2D, results, resultsSettings, analysisModel, isoline);

				Isoline zeroline = null;
				// A band that ends exactly at 0 gets no zero line; only a band with 0 strictly
				// between its limits gets one.
				if (AddZeroIsoline &&
					isoband.MinValue.IsLesser(0.0) && isoband.MaxValue.IsGreater(0.0))
				{
					zeroline = new Isoline(0, true);
					zeroline.Color = Color.FromRgb(0, 0, 0);
					PrepareIsoline(structElement2D, results, resultsSettings, analysisModel, zeroline);
				}

				// Keeps the list in value order. Band [-4, 2] has midpoint -1, which is negative,
				// so -1 is added before 0; a non-negative midpoint is added after the zero line.
				if (zeroline == null)
				{
					BaseIsolines.Add(isoline);
				}
				else if (isoline.Value.IsLesser(0.0))
				{
					BaseIsolines.Add(isoline);
					BaseIsolines.Add(zeroline);
				}
				else
				{
					BaseIsolines.Add(zeroline);
					BaseIsolines.Add(isoline);
				}
			}
		}

		void PrepareIsoline(IElement2D structElement2D, IResultsData results, IResultsSettings resultsSettings, 
			IAnalysisModel analysisModel, Isoline isoline)
		{
			// An element without results adds no segments. The global result location picks the
			// tracing routine, and NONE or any unlisted location leaves the isoline empty.
			if (results.Member2DResultsValue.TryGetValue(structElement2D.Id, out var member2DResultValue))
			{
				switch (resultsSettings.ResultsSettingsGlobal.Location)
				{
					case Results2DLocation.NONE:
						break;
					case Results2DLocation.CENTER:
						PrepareIsolineInNodeNoAvg(results, member2DResultValue.ElementResults, analysisModel, isoline);
						break;
					case Results2DLocation.NODE_AVRG:
						PrepareIsolineInNodeAvg(results, member2DResultValue.ElementResults, analysisModel, isoline);
						break;
					case Results2DLocation.NODE_AVRG_BETWEEN_MEMBERS:
						PrepareIsolineInNodeAvgMember(results, member2DResultValue.ElementResults, analysisModel, isoline);
						break;
					default:
						break;
				}
			}
		}

		void PrepareIsolineInNodeNoAvg(IResultsData results, IDictionary<int, IElementResultValue> elementResultValue, 
			IAnalysisModel analysisModel, Isoline isoline)
		{
			// Quads walk the edges n0-n1-n2-n3-n0, and every other element walks n0-n1-n2-n0.
			// firstPoint is reset for each element, so crossings never pair across elements.
			foreach (var femElement in results.FemElements)
			{
				if (femElement.IsQuad4)
				{ 
					INodeResult n0 = GetValue(elementResultValue, femElement.ID, femElement.IdNode0);
					INodeResult n1 = GetValue(elementResultValue, femElement.ID, femElement.IdNode1);
					INodeResult n2 = GetValue(elementResultValue, femElement.ID, femElement.IdNode2);
					INodeResult n3 = GetValue(elementResultValue, femElement.ID, femElement.IdNode3);
					// firstPoint holds the first crossing found on this element's edges until
					// GetLine pairs it with a second one.
					IPoint3D firstPoint = null;
					isoline.AddLine(GetLine(results, isoline.Value, n0, n1, ref firstPoint));
					isoline.AddLine(GetLine(results, isoline.Value, n1, n2, ref firstPoint));
					isoline.AddLine(GetLine(results, isoline.Value, n2, n3, ref firstPoint));
					isoline.AddLine(GetLine(results, isoline.Value, n3, n0, ref firstPoint));
				}
				else 
				{ 
					INodeResult n0 = GetValue(elementResultValue, femElement.ID, femElement.IdNode0);
					INodeResult n1 = GetValue(elementResultValue, femElement.ID, femElement.IdNode1);
					INodeResult n2 = GetValue(elementResultValue, femElement.ID, femElement.IdNode2);
					IPoint3D firstPoint = null;
					isoline.AddLine(GetLine(results, isoline.Value, n0, n1, ref firstPoint));
					isoline.AddLine(GetLine(results, isoline.Value, n1, n2, ref firstPoint));
					isoline.AddLine(GetLine(results, isoline.Value, n2, n0, ref firstPoint));
				}
			}
		}

		/// <summary>
		/// Returns null when the element has no entry or the node has none, since TryGetValue
		/// leaves nodeRes null on a miss. GetLine then skips any edge touching that node.
		/// </summary>
		INodeResult GetValue(IDictionary<int, IElementResultValue> elementResultValue, int elemId, int nodeId)
		{
			if (elementResultValue.TryGetValue(elemId, out var value))
			{
				value.NodeResults.TryGetValue(nodeId, out var nodeRes);
				return nodeRes;
			}
			return null;
		}
		/// <summary>
		/// Walks element edges the same way as PrepareIsolineInNodeNoAvg.
		/// </summary>
		void PrepareIsolineInNodeAvg(IResultsData results, IDictionary<int, IElementResultValue> elementResultValue, 
			IAnalysisModel analysisModel, Isoline isoline)
		{
			foreach (var femElement in results.FemElements)
			{
				if (femElement.IsQuad4)
				{ 
					INodeResult n0 = GetValue(elementResultValue, femElement.ID, femElement.IdNode0);
					INodeResult n1 = GetValue(elementResultValue, femElement.ID, femElement.IdNode1);
					INodeResult n2 = GetValue(elementResultValue, femElement.ID, femElement.IdNode2);
					INodeResult n3 = GetValue(elementResultValue, femElement.ID, femElement.IdNode3);
					IPoint3D firstPoint = null;
					isoline.AddLine(GetLine(results, isoline.Value, n0, n1, ref firstPoint));
					isoline.AddLine(GetLine(results, isoline.Value, n1, n2, ref firstPoint));
					isoline.AddLine(GetLine(results, isoline.Value, n2, n3, ref firstPoint));
					isoline.AddLine(GetLine(results, isoline.Value, n3, n0, ref firstPoint));
				}
				else 
				{ 
					INodeResult n0 = GetValue(elementResultValue, femElement.ID, femElement.IdNode0);
					INodeResult n1 = GetValue(elementResultValue, femElement.ID, femElement.IdNode1);
					INodeResult n2 = GetValue(elementResultValue, femElement.ID, femElement.IdNode2);
					IPoint3D firstPoint = null;
					isoline.AddLine(GetLine(results, isoline.Value, n0, n1, ref firstPoint));
					isoline.AddLine(GetLine(results, isoline.Value, n1, n2, ref firstPoint));
					isoline.AddLine(GetLine(results, isoline.Value, n2, n0, ref firstPoint));
				}
			}
		}

		/// <summary>
		/// Walks element edges the same way as PrepareIsolineInNodeNoAvg.
		/// </summary>
		void PrepareIsolineInNodeAvgMember(IResultsData results, IDictionary<int, IElementResultValue> elementResultValue, 
			IAnalysisModel analysisModel, Isoline isoline)
		{
			foreach (var femElement in results.FemElements)
			{
				if (femElement.IsQuad4)
				{ 
					INodeResult n0 = GetValue(elementResultValue, femElement.ID, femElement.IdNode0);
					INodeResult n1 = GetValue(elementResultValue, femElement.ID, femElement.IdNode1);
					INodeResult n2 = GetValue(elementResultValue, femElement.ID, femElement.IdNode2);
					INodeResult n3 = GetValue(elementResultValue, femElement.ID, femElement.IdNode3);
					IPoint3D firstPoint = null;
					isoline.AddLine(GetLine(results, isoline.Value, n0, n1, ref firstPoint));
					isoline.AddLine(GetLine(results, isoline.Value, n1, n2, ref firstPoint));
					isoline.AddLine(GetLine(results, isoline.Value, n2, n3, ref firstPoint));
					isoline.AddLine(GetLine(results, isoline.Value, n3, n0, ref firstPoint));
				}
				else 
				{ 
					INodeResult n0 = GetValue(elementResultValue, femElement.ID, femElement.IdNode0);
					INodeResult n1 = GetValue(elementResultValue, femElement.ID, femElement.IdNode1);
					INodeResult n2 = GetValue(elementResultValue, femElement.ID, femElement.IdNode2);
					IPoint3D firstPoint = null;
					isoline.AddLine(GetLine(results, isoline.Value, n0, n1, ref firstPoint));
					isoline.AddLine(GetLine(results, isoline.Value, n1, n2, ref firstPoint));
					isoline.AddLine(GetLine(results, isoline.Value, n2, n0, ref firstPoint));
				}
			}
		}

		/// <summary>
		/// Returns a segment for one edge, or null when the edge has no crossing or only a first
		/// crossing has been found. An edge lying wholly on the contour value is returned as it is.
		/// Otherwise the crossing point is interpolated linearly. It is stored in firstPoint, or
		/// joined to a distinct firstPoint to form a segment, after which firstPoint is reset.
		/// </summary>
		ISegment3D GetLine(IResultsData results, double value, 
			INodeResult begin, INodeResult end, ref IPoint3D firstPoint)
		{
			if ((begin != null)&&(end != null))
			{
				// Both ends lie on the contour, so the whole edge belongs to the isoline;
				// firstPoint is left untouched.
				if(value.IsEqual(begin.Value) && value.IsEqual(end.Value))
				{
					results.DictionaryNodes.TryGetValue(begin.Idnode, out var revitNodeBegin);
					results.DictionaryNodes.TryGetValue(end.Idnode, out var revitNodeEnd);
					return new LineSegment3D(revitNodeBegin, revitNodeEnd);
				}
				// A crossing found exactly at a vertex is met again as the start of the next edge.
				// Returning null here stops that same vertex from counting as the second crossing.
				if (firstPoint != null)
				{
					results.DictionaryNodes.TryGetValue(begin.Idnode, out var firstNodeBegin);
					results.DictionaryNodes.TryGetValue(end.Idnode, out var firstNodeEnd);
					if (value.IsEqual(begin.Value) && GeomOperation.IsEqual(firstNodeBegin, firstPoint, 1e-10))
						return null;
					if (value.IsEqual(end.Value) && GeomOperation.IsEqual(firstNodeEnd, firstPoint, 1e-10))
						return null;
				}
				// The contour crosses the edge when value lies between the two end values, in
				// either order.
				if ((value.IsGreaterOrEqual(begin.Value) && value.IsLesserOrEqual(end.Value)) ||
					(value.IsGreaterOrEqual(end.Value) && value.IsLesserOrEqual(begin.Value)))
				{
					results.DictionaryNodes.TryGetValue(begin.Idnode, out var revitNodeBegin);
					results.DictionaryNodes.TryGetValue(end.Idnode, out var revitNodeEnd);
					Vector3D d = GeomOperation.Subtract(revitNodeEnd, revitNodeBegin);
					double rel = 0.0;
					// rel runs from 0 at begin to 1 at end. With begin 2, end 6 and value 3, rel
					// is 0.25, a quarter of the way along. Equal end values keep rel at 0 and use
					// the begin node.
					if (!end.Value.IsEqual(begin.Value))
						rel = (value - begin.Value) / (end.Value - begin.Value);
					IPoint3D point3D = GeomOperation.Add(revitNodeBegin, d * rel);
					if (firstPoint == null)
					{
						firstPoint = point3D;
					}
					else
					{
						// A crossing that coincides with firstPoint is dropped and firstPoint is
						// kept, so no zero-length segment is formed.
						if (GeomOperation.Subtract(firstPoint, point3D).Magnitude > 0)
						{
							LineSegment3D line = new LineSegment3D(firstPoint, point3D);
							firstPoint = null;
							return line;
						}
					}
				}
			}
			return null;
		}
	
	}
}
