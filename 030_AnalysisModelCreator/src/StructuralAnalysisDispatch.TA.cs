/*
 * Builds a thermal analysis model of a meshed cross-section with line temperature loads, rebuilds
 * its load-dependent parts, and deep-copies such a model; it also has helpers that place element
 * local axes. GenerateAnalysisModelTA clears the model and meshes the section. It then adds the
 * mesh nodes, brings concrete moisture into a thermal attribute, adds materials and one Pshell per
 * matched region, and for every load adds a node, a PConb1 element, a TLoad1 and CROD elements
 * along the loaded edges. It finishes with TempD and TsTepn5 from the extreme temperatures.
 * UpdateAnalysisModelTA reuses what Generate recorded in the info object.
 */
using AnalysisModel;
using GALVENO;
using GALVENO.DataModel;
using GALVENO.Geometry2D;
using GALVENO.Geometry3D;
using CI.Math;
using GALVENO.Services.Common;
using GALVENO.Services.Concrete.ReinforcedSection;
using GALVENO.StructModel;
using GALVENO.StructModel.Libraries.CrossSection;
using GALVENO.StructModel.Libraries.Material;
using GALVENO.StructModel.Loading;
using GALVENO.StructModel.Structure;
using GALVENO.StructModel.Structure.FireExposure;
using PrideZa.Diagnostics;
using System;
using GALVENO.Common;
using GALVENO.DataModel.Materials;
using System.Collections.Generic;
using System.Linq;

namespace AnalysisModelCreator
{
	public partial class StructuralAnalysisDispatch
	{
		#region Methods

		/// <summary>
		/// The local x axis is the unit vector from the begin node to the end node, and the
		/// element's direction vector gives z. Eccentricities are ignored here.
		/// </summary>
		private static Matrix44 LcsFemElementNoEcc(IFemElement1D femElem, IPoint3D femNodeBeg, IPoint3D femNodeEnd)
		{
			Vector3D xa = GeomOperation.Subtract(femNodeEnd, femNodeBeg).Normalize;
			Vector3D za = new Vector3D(femElem.DirectionX, femElem.DirectionY, femElem.DirectionZ).Normalize;

			return new Matrix44(xa, za);
		}
		/// <summary>
		/// Changes only the origin of the given matrix, in place, leaving its axes as they were;
		/// the origin becomes the end point shifted by the element's own end eccentricities.
		/// </summary>
		private void MoveLcsFemElementWithEccToEnd(Matrix44 lcs, IFemElement1D femElem, IPoint3D femPointEnd)
		{
			lcs.Origin.X = femPointEnd.X + femElem.EccentricityEndX;
			lcs.Origin.Y = femPointEnd.Y + femElem.EccentricityEndY;
			lcs.Origin.Z = femPointEnd.Z + femElem.EccentricityEndZ;
		}
		/// <summary>
		/// Uses the ideal eccentricities stored under the element ID in femElem1DIdealEcc. If the
		/// map is null or has no entry, it falls back to the element's own eccentricities. Example:
		/// end point (2, 0, 0) with ideal EccEndZ 0.1 gives origin (2, 0, 0.1).
		/// </summary>
		private void MoveLcsFemElementIdealToEnd(Matrix44 lcs, IFemElement1D femElem, IPoint3D femPointEnd)
		{
			if (femElem1DIdealEcc == null || !femElem1DIdealEcc.TryGetValue(femElem.ID, out FemElem1DEcc femIdealEcc))
			{
				MoveLcsFemElementWithEccToEnd(lcs, femElem, femPointEnd);
				return;
			}
			lcs.Origin.X = femPointEnd.X + femIdealEcc.EccEndX;
			lcs.Origin.Y = femPointEnd.Y + femIdealEcc.EccEndY;
			lcs.Origin.Z = femPointEnd.Z + femIdealEcc.EccEndZ;
		}

		#endregion Methods







		/// <summary>
		/// When meshing yields no mesh, the model is left cleared with only its analysis type set,
		/// and amInfo is still returned. On the full path the model must be an AnalysisModelK2,
		/// because the cast result is used without a check.
		/// </summary>
		public void GenerateAnalysisModelTA(IAnalysisModel analysisModel, IAnalysisModelSetupTA setupTA,
			object cssObj, IEnumerable<Tuple<int, ITemperatureLoadOnLine, IFireExposureInSubStructure>> temperatureLoads, out AnalysisModelTAInfo amInfo)
		{
			ideaLogger.LogDebug("Generating analysis model (TA).");
			amInfo = new AnalysisModelTAInfo();

			analysisModel.AnalysisType = SolverAnalysisType.Thermal2D3D;
			AnalysisModelK2 analysisModelK2 = analysisModel as AnalysisModelK2;

			analysisModel.Clear();

			// Fills amInfo.CssMesh and amInfo.Css, which every later step reads.
			CreateMeshCssTA(cssObj, amInfo, setupTA);

			if (amInfo.CssMesh == null)
			{
				return;
			}

			// This counter is also passed by ref to AddPConb1Element, so PConb1 IDs continue after
			// the Pshell IDs.
			int pshellId = 0;

			//create analysis points
			foreach (IPoint3D meshPoint in amInfo.CssMesh.Nodes)
			{
				// Mesh nodes are also recorded in amInfo.AnalysisNodes, which is how
				// UpdateAnalysisModelTA tells them apart from the per-load nodes it discards.
				Node analysisPoint = CreateAnalysisNode(meshPoint, null);
				analysisModel.Nodes.Add(analysisPoint);
				amInfo.AnalysisNodes.Add(analysisPoint);
			}


			// Moisture comes only from the first load's fire exposure; First() throws if
			// temperatureLoads is empty.
			var concreteMoisture = temperatureLoads.First().Item3 as IConcreteFireExposure;
			if (concreteMoisture != null)
			{
				var thermalAttribute = (amInfo.Css as GALVENO.DataModel.IMemberAttributes).GetAttribute<GALVENO.StructModel.Libraries.CrossSection.IComponentsThermalAttribute>();
				if (thermalAttribute == null)
				{
					// A new attribute gets one entry per concrete component, keyed by component
					// index, with the Upper conductivity limit and the load's moisture.
					thermalAttribute = new GALVENO.StructModel.Libraries.CrossSection.ComponentsThermalAttribute();
					var crossSection = amInfo.Css;

					if (crossSection != null)
					{
						for (int i = 0; i < crossSection.Components.Items.Count; i++)
						{
							if (crossSection.Components.Items[i].Material is IMatConcrete)
							{
								IComponentThermalDataItem newData = new ComponentThermalDataItem();
								newData.ThermalConductivityLimit = ThermalConductivityLimit.Upper;
								newData.MoistureContent = concreteMoisture.ConcreteMoisture;

								thermalAttribute.Components.Add(i, newData);
							}
						}
					}

					(amInfo.Css as GALVENO.DataModel.IMemberAttributes).AddAttribute(thermalAttribute);
				}
				else
				{
					// For an existing attribute, concrete entries keep their conductivity limit
					// and get the new moisture, and missing ones are added. Keys that are not
					// concrete components are dropped. Example: components [concrete, steel,
					// concrete] with keys {1, 3} end with keys {0, 2}.
					var crossSection = amInfo.Css;

					if (crossSection != null)
					{
						HashSet<int> newDataIndexes = new HashSet<int>();

						for (int i = 0; i < crossSection.Components.Items.Count; i++)
						{
							if (crossSection.Components.Items[i].Material is IMatConcrete)
							{
								if (!thermalAttribute.Components.TryGetValue(i, out IComponentThermalDataItem data))
								{
									data = new ComponentThermalDataItem();
									data.ThermalConductivityLimit = ThermalConductivityLimit.Upper;
									thermalAttribute.Components.Add(i, data);
								}

								data.MoistureContent = concreteMoisture.ConcreteMoisture;
								newDataIndexes.Add(i);
							}
						}

						// Keys are collected first and removed afterwards, so the collection is
						// not changed while it is being enumerated.
						HashSet<int> indexesToRemove = new HashSet<int>();
						foreach (var data in thermalAttribute.Components)
						{
							if (!newDataIndexes.Contains(data.Key))
							{
								indexesToRemove.Add(data.Key);
							}
						}

						foreach (var indx in indexesToRemove)
						{
							thermalAttribute.Components.Remove(indx);
						}
					}
				}
			}

			//add materials and create lookup table
			IDictionary<object, int> materialsIdx = CreateMaterialsTA(analysisModelK2, amInfo);

			//pshell
			foreach (var reg in amInfo.CssMesh.Elements2D)
			{
				// A mesh region, keyed by its geometry, is matched first to a component with the
				// same geometry object and otherwise to a rebar through MapBarsRegion. A region
				// with neither gets no Pshell, and its 2D elements are not added to the model.
				IMaterial mat = null;
				object component = null;
				ICssComponent comp = amInfo.Css.Components.Items.FirstOrDefault((cp) => cp.Geometry == reg.Key) as ICssComponent;

				if (comp is not null)
				{
					mat = comp.Material;
					component = comp;
				}
				else
				{
					//rebars
					foreach (var item in amInfo.MapBarsRegion)
					{
						if (item.Value == reg.Key)
						{
							mat = item.Key.Material;
							component = item.Key;
							break;
						}
					}
				}

				if (mat != null)
				{
					Pshell pshe = new Pshell();
					pshe.ID = ++pshellId;
					// materialsIdx is keyed by the component or rebar object, not by its material.
					pshe.IdMaterialMembrane = materialsIdx[component];
					pshe.Thickness = 1.0;
					analysisModelK2.Pshells.Add(pshe);
					amInfo.Pshells.Add(pshe);

					foreach (IFemElement2D femEl in reg.Value)
					{
						femEl.IdPshell = pshe.ID;
						analysisModel.FemElements2D.Add(femEl);
					}
				}
			}

			// CROD IDs are counted on from the largest 2D element ID, so the two sets of IDs stay
			// apart.
			int crodId = 0;
			if (analysisModel.FemElements2D.Any())
			{
				crodId = analysisModel.FemElements2D.Max(fe => fe.ID);
			}
			// Per-load nodes sit at 1.1 times the largest mesh X on the X axis; for example, x0 =
			// 0.3 gives 0.33.
			double x0 = amInfo.CssMesh.Nodes.Max(p => p.X);


			//CROD elements
			int idNode = analysisModelK2.Nodes.Max(p => (p as IModelItem).Id);

			// The extremes start at opposite limits, so the first load sets both.
			double temperatureMin = double.MaxValue;
			double temperatureMax = double.MinValue;
			foreach (var temperatureLoad in temperatureLoads)
			{
				// Each load gets its own node with a fresh ID; all of these nodes share the same
				// coordinates.
				Node ptConb1 = new Node(1.1 * x0, 0.0, 0.0);
				ptConb1.Id = ++idNode;
				analysisModelK2.Nodes.Add(ptConb1);

				// The returned PConb1 ID ties this load's CROD elements to its boundary property.
				int pconb1Id = AddPConb1Element(analysisModelK2, idNode, temperatureLoad.Item2, ref pshellId);
				AddTLoad1(analysisModelK2, temperatureLoad.Item1, idNode, temperatureLoad.Item2, out double temperatureMinComTlo, out double temperatureMaxComTlo);
				temperatureMin = Math.Min(temperatureMin, temperatureMinComTlo);
				var concreteMoisture2 = temperatureLoad.Item3 as IConcreteFireExposure;
				if (concreteMoisture2 != null)
				{
					// Raises the running minimum to the member temperature when that is higher.
					// Example: a load minimum of 20 with a member temperature of 25 gives 25.
					// UpdateAnalysisModelTA does not apply this step.
					temperatureMin = Math.Max(temperatureMin, concreteMoisture2.MemberTemperature);
				}
				temperatureMax = Math.Max(temperatureMax, temperatureMaxComTlo);

				List<ISegment2D> segmentsComTlo = new();
				// XPositive takes every outline segment of component 0, and Custom takes the
				// listed edges after range checks. Any other direction yields no segments, so that
				// load gets no CROD elements.
				switch (temperatureLoad.Item2.Direction)
				{
					case TemperatureDirection.XPositive:
						segmentsComTlo.AddRange(amInfo.Css.Components.Items[0].Geometry.Outline.Segments);
						break;
					case TemperatureDirection.Custom:
						foreach (var compEdges in temperatureLoad.Item2.DirectionEdges)
						{
							//not to use ICssComponent directly from load, because it refers to comp in model, not mesh
							if (compEdges.ComponentIndex >= 0 && amInfo.Css.Components.Items.Count > compEdges.ComponentIndex)
							{
								var comp = amInfo.Css.Components.Items[compEdges.ComponentIndex];
								foreach (var edgeIdx in compEdges.EdgeIndexes)
								{
									if (edgeIdx >= 0 && comp.Geometry.Outline.Segments.Count > edgeIdx)
									{
										segmentsComTlo.Add(comp.Geometry.Outline.Segments[edgeIdx]);
									}
								}
							}
						}
						break;
				}

				// Each outline segment becomes pairs of consecutive mesh node IDs; mesh points 5,
				// 6, 7 give (5, 6) and (6, 7). Segments missing from SegmentPoints are skipped.
				List<Tuple<int, int>> meshSegments = new List<Tuple<int, int>>();
				foreach (ISegment2D segment in segmentsComTlo)
				{
					// Get the mesh points of the current segment.
					if (amInfo.CssMesh.SegmentPoints.TryGetValue(segment, out IList<IPoint3D> pointsInSegment))
					{
						// Pair consecutive points into mesh segments.
						for (int j = 1; j < pointsInSegment.Count; j++)
						{
							meshSegments.Add(Tuple.Create((pointsInSegment[j - 1] as IModelItem).Id, (pointsInSegment[j] as IModelItem).Id));
						}
					}
				}

				AddCRodElements(analysisModelK2, pconb1Id, meshSegments, ref crodId);


			}

			AddTempD(analysisModelK2, temperatureMin);
			AddTsTepn5(analysisModelK2, setupTA, temperatureMax);
		}

		/// <summary>
		/// Expects amInfo from an earlier Generate on the same model. It removes the per-load
		/// nodes, the added material diagrams, the convection-radiation types, the FemElement1D
		/// elements and all load cases, keeps the mesh and Pshells, and then re-adds the load
		/// parts.
		/// </summary>
		public void UpdateAnalysisModelTA(IAnalysisModel analysisModel, IAnalysisModelSetupTA setupTA,
			IEnumerable<Tuple<int, ITemperatureLoadOnLine, IFireExposureInSubStructure>> temperatureLoads, AnalysisModelTAInfo amInfo)
		{
			AnalysisModelK2 analysisModelK2 = analysisModel as AnalysisModelK2;


			// ToList takes a snapshot, so removing nodes does not disturb the enumeration.
			foreach (var node in analysisModelK2.Nodes.Except(amInfo.AnalysisNodes).ToList())
			{
				analysisModel.Nodes.Remove(node);
			}

			foreach (var mat in analysisModelK2.MaterialsDiagram.Except(amInfo.MaterialDiagrams).ToList())
			{
				analysisModelK2.MaterialsDiagram.Remove(mat);
			}

			// Iterating backwards keeps RemoveAt from shifting indices that have not been visited
			// yet.
			int count = analysisModelK2.PhysicalTypes1D.Count - 1;
			for (int i = count; i >= 0; i--)
			{
				if (analysisModelK2.PhysicalTypes1D[i] is PhysicalType1DLineBoundaryConvectionRadiation)
				{
					analysisModelK2.PhysicalTypes1D.RemoveAt(i);
				}
			}

			foreach (var femEl in analysisModelK2.FemElements1D.OfType<FemElement1D>().ToList())
			{
				analysisModelK2.FemElements1D.Remove(femEl);
			}

			analysisModel.LoadCases.Clear();

			//pshell
			int crodId = 0;
			if (analysisModel.FemElements2D.Any())
			{
				crodId = analysisModel.FemElements2D.Max(fe => fe.ID);
			}
			// New PConb1 IDs continue above the largest remaining Pshell ID.
			int pshellId = 0;
			if (analysisModelK2.Pshells.Any())
			{
				pshellId = analysisModelK2.Pshells.Max(ps => ps.ID);
			}
			double x0 = amInfo.CssMesh.Nodes.Max(p => p.X);

			// New node IDs continue above the largest surviving node ID, which after the removals
			// is a mesh node.
			int idNode = analysisModelK2.Nodes.Max(p => (p as IModelItem).Id);

			double temperatureMin = double.MaxValue;
			double temperatureMax = double.MinValue;
			foreach (var temperatureLoad in temperatureLoads)
			{
				Node ptConb1 = new Node(1.1 * x0, 0.0, 0.0);
				ptConb1.Id = ++idNode;
				analysisModelK2.Nodes.Add(ptConb1);

				int pconb1Id = AddPConb1Element(analysisModelK2, idNode, temperatureLoad.Item2, ref pshellId);
				AddTLoad1(analysisModelK2, temperatureLoad.Item1, idNode, temperatureLoad.Item2, out double temperatureMinComTlo, out double temperatureMaxComTlo);
				temperatureMin = Math.Min(temperatureMin, temperatureMinComTlo);
				temperatureMax = Math.Max(temperatureMax, temperatureMaxComTlo);

				List<ISegment2D> segmentsComTlo = new();
				switch (temperatureLoad.Item2.Direction)
				{
					case TemperatureDirection.XPositive:
						segmentsComTlo.AddRange(amInfo.Css.Components.Items[0].Geometry.Outline.Segments);
						break;
					case TemperatureDirection.Custom:
						foreach (var compEdges in temperatureLoad.Item2.DirectionEdges)
						{
							//not to use ICssComponent directly from load, because it refers to comp in model, not mesh
							if (compEdges.ComponentIndex >= 0 && amInfo.Css.Components.Items.Count > compEdges.ComponentIndex)
							{
								var comp = amInfo.Css.Components.Items[compEdges.ComponentIndex];
								foreach (var edgeIdx in compEdges.EdgeIndexes)
								{
									if (edgeIdx >= 0 && comp.Geometry.Outline.Segments.Count > edgeIdx)
									{
										segmentsComTlo.Add(comp.Geometry.Outline.Segments[edgeIdx]);
									}
								}
							}
						}
						break;
				}

				List<Tuple<int, int>> meshSegments = new List<Tuple<int, int>>();
				foreach (ISegment2D segment in segmentsComTlo)
				{
					// Get the mesh points of the current segment.
					if (amInfo.CssMesh.SegmentPoints.TryGetValue(segment, out IList<IPoint3D> pointsInSegment))
					{
						// Pair consecutive points into mesh segments.
						for (int j = 1; j < pointsInSegment.Count; j++)
						{
							meshSegments.Add(Tuple.Create((pointsInSegment[j - 1] as IModelItem).Id, (pointsInSegment[j] as IModelItem).Id));
						}
					}
				}

				AddCRodElements(analysisModelK2, pconb1Id, meshSegments, ref crodId);
			}

			AddTempD(analysisModelK2, temperatureMin);
			AddTsTepn5(analysisModelK2, setupTA, temperatureMax);
		}

		/// <summary>
		/// Appends a clone of every item of each collection to the target without clearing it
		/// first, so the target should start empty. TempD and TsTepn5 are cloned as single objects.
		/// </summary>
		public void CopyAnalysisModelTA(AnalysisModelK2 analysisModelFrom, AnalysisModelK2 analysisModelTo)
		{
			analysisModelTo.AnalysisType = analysisModelFrom.AnalysisType;
			analysisModelTo.MeshSetupData = (analysisModelFrom.MeshSetupData as ICloneable).Clone() as IMeshSetup;
			analysisModelFrom.MaterialsHeatTransferIsotropic.ForEach(x => analysisModelTo.MaterialsHeatTransferIsotropic.Add((x as ICloneable).Clone() as IMaterialHeatTransferIsotropic));
			analysisModelFrom.MaterialsThermalTemperatureDependence.ForEach(x => analysisModelTo.MaterialsThermalTemperatureDependence.Add((x as ICloneable).Clone() as IMaterialThermalTemperatureDependence));
			analysisModelFrom.MaterialsDiagram.ForEach(x => analysisModelTo.MaterialsDiagram.Add((x as ICloneable).Clone() as IMaterialDiagram));
			analysisModelFrom.Nodes.ForEach(x => analysisModelTo.Nodes.Add((x as Node).Clone() as IPoint3D));
			analysisModelFrom.Pshells.ForEach(x => analysisModelTo.Pshells.Add((x as Pshell).Clone() as Pshell));
			analysisModelFrom.FemElements2D.ForEach(x => analysisModelTo.FemElements2D.Add((x as ICloneable).Clone() as IFemElement2D));
			analysisModelFrom.FemElements1D.ForEach(x => analysisModelTo.FemElements1D.Add((x as ICloneable).Clone() as IFemElement1D));
			analysisModelFrom.PhysicalTypes1D.ForEach(x => analysisModelTo.PhysicalTypes1D.Add((x as PhysicalType1DGeneral).Clone() as PhysicalType1DGeneral));
			analysisModelFrom.LoadCases.ForEach(x => analysisModelTo.LoadCases.Add(CloneSolverCase(x)));
			analysisModelTo.TempD = (analysisModelFrom.TempD as ICloneable).Clone() as ITempD;
			analysisModelTo.TsTepn5 = (analysisModelFrom.TsTepn5 as ICloneable).Clone() as ITsTepn5;
		}

		/// <summary>
		/// Only the temperature loads (each cloned), CaseType and ID are carried into the new load
		/// case.
		/// </summary>
		private ISolverLoadCase CloneSolverCase(ISolverLoadCase solverLoadCase)
		{
			SolverLoadCase solverLoadCaseCloned = new SolverLoadCase();

			solverLoadCase.LoadTemperatureTime.ForEach(x => solverLoadCaseCloned.LoadTemperatureTime.Add((x as ICloneable).Clone() as ITload1));

			solverLoadCaseCloned.CaseType = solverLoadCase.CaseType;
			solverLoadCaseCloned.ID = solverLoadCase.ID;

			return solverLoadCaseCloned;
		}
	}
}
