/*
 * Builds a drawable reinforcement assembly in which rebars that share the same original polyline
 * are meshed only once. BuildDrawElement first checks that every bar has a diameter, then
 * PrepareReinforcementEntities groups the bars by reference to their GeometryOriginal. It meshes
 * each group's original geometry once and copies that mesh into each bar's coordinate system. Bars
 * with no original are meshed from their own geometry. The label is built last, and the collected
 * meshes are appended to the DrawEntity at the end.
 */
using GALVENO.EyeshotAdapter;
using GALVENO.Geometry3D;
using GALVENO.GraphlorlaNex;
using GALVENO.GraphlorlaNex.GraphicEntities;
using GALVENO.GraphlorlaNex.Strategy.PolylineStrategy;
using GALVENO.GraphlorlaNex.View3DTypes;
using System.Collections.Generic;
using System.Windows.Media;
using System.Windows.Media.Media3D;

namespace GALVENO.PresentationStrategy.Polyline
{
	internal class Reinforcement3DAssemblyStrategy : PolylineBase, IDrawStrategy
	{
		public IDrawEntity BuildDrawElement(IDrawStrategyData strategyData)
		{
			IReinforcement3DAssemblyStrategyData reinfData = strategyData as IReinforcement3DAssemblyStrategyData;
			IDrawEntity drawEntity = new DrawEntity();

			List<IEntity> entityListBlock = new List<IEntity>();

			// Bars and diameters are paired by index, so a count mismatch returns an empty
			// DrawEntity with no meshes and no label.
			if (reinfData.polylineList.Count != reinfData.diameterList.Count)
			{
				return drawEntity;
			}

			PrepareReinforcementEntities(reinfData, drawEntity, entityListBlock);

			if (reinfData.AddLabel)
			{
				AddLabel(reinfData, drawEntity);
			}

			drawEntity.Entities.AddRange(entityListBlock);

			return drawEntity;
		}

		private void PrepareReinforcementEntities(
			IReinforcement3DAssemblyStrategyData reinfData,
			IDrawEntity drawEntity,
			List<IEntity> entityListBlock)
		{
			System.Collections.Generic.IList<IRebarGeometry> polylineList = reinfData.polylineList;
			System.Collections.Generic.IList<double> diameterList = reinfData.diameterList;

			// Each entry keeps an original polyline with its bars and their radii in matching
			// order; the stored value is half the listed diameter.
			var processedPolylines = new List<(IPolyLine3D Polyline, List<IRebarGeometry> Bars, List<double> Diameters)>();
			for (int i = 0; i < polylineList.Count; i++)
			{
				IRebarGeometry polyline = polylineList[i];
				double diameterR = diameterList[i] / 2.0;
				// A bar without an original skips the search and always gets a new entry with a
				// null polyline. For bars A and B sharing original P and bar C without one, the
				// result is [(P,[A,B],[rA,rB]), (null,[C],[rC])].
				var entry = default((IPolyLine3D Polyline, List<IRebarGeometry> Bars, List<double> Diameters));
				if (polyline.GeometryOriginal != null)
				{
					entry = processedPolylines.Find(obj => obj.Polyline == polyline.GeometryOriginal);
				}
				var (line, bars, diameters) = entry;
				// Find returns the all-null default tuple when no entry holds this original.
				if (line == null && bars == null && diameters == null)
				{
					entry = (polyline.GeometryOriginal, new List<IRebarGeometry>(), new List<double>());
					processedPolylines.Add(entry);
				}
				entry.Bars.Add(polyline);
				entry.Diameters.Add(diameterR);
			}

			int processedPolylinesCount = processedPolylines.Count;
			const int segmentsNum = 16;
			const bool addCap = true;
			for (int i = 0; i < processedPolylinesCount; i++)
			{
				IPolyLine3D line = processedPolylines[i].Polyline;
				List<IRebarGeometry> bars = processedPolylines[i].Bars;
				// Only the first bar's radius sizes the shared mesh, so later bars in a group are
				// drawn at that radius, whatever their own diameter.
				double diameter = processedPolylines[i].Diameters[0];
				if (line != null)
				{
					IEntity reinfBlock = GraphlorlaNexFactory.CreateRebarMesh(line, diameter, segmentsNum, false, addCap);
					if (reinfBlock != null)
					{
						for (int j = 0; j < bars.Count; j++)
						{
							// The template mesh itself is never added; only its copies placed in
							// each bar's coordinate system are.
							IEntity reinfBlock0 = GraphlorlaNexFactory.CopyRebarMesh(reinfBlock, bars[j].CoordinateSystem);
							reinfBlock0.EntityData = drawEntity;
							reinfBlock0.Color = (reinfData as IDrawStrategyData).Color;

							lock (entityListBlock)
							{
								entityListBlock.Add(reinfBlock0);
							}
						}
					}
				}
				else
				{
					// bars without a shared original geometry are drawn one by one from their own geometry
					for (int k = 0; k < bars.Count; k++)
					{
						// Each such entry holds one bar, so Diameters[0] is that bar's own radius.
						IEntity reinfBlock0 = GraphlorlaNexFactory.CreateRebarMesh(bars[k].Geometry, diameter, segmentsNum, false, addCap);
						if (reinfBlock0 != null)
						{
							reinfBlock0.EntityData = drawEntity;
							reinfBlock0.Color = (reinfData as IDrawStrategyData).Color;

							lock (entityListBlock)
							{
								entityListBlock.Add(reinfBlock0);
							}
						}
					}
				}
			}
		}

		/// <summary>
		/// The label takes its text, font, colors and background fill from the base strategy data,
		/// and is dropped silently if the factory returns null.
		/// </summary>
		private void AddLabel(IReinforcement3DAssemblyStrategyData data, IDrawEntity drawEntity)
		{
			ILabel label = GraphlorlaNexFactory.CreateLabel(
				data.LabelPoint,
				(data as IDrawStrategyData).Label,
				(data as IDrawStrategyData).FontFamilyName,
				(data as IDrawStrategyData).FontSize,
				(data as IDrawStrategyData).LabelColor,
				true);

			if (label == null)
				return;

			label.Fill = (data as IDrawStrategyData).FillLabelBackGround;
			label.FillColor = (data as IDrawStrategyData).LabelBackgroundColor;
			drawEntity.Labels.Add(label);
		}
	}
}
