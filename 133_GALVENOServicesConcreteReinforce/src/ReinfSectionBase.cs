using System.Xml.Serialization;
using System.Collections.Generic;
using System.Collections;
using GALVENO.DataModel;
using System.Linq;
using GALVENO.Services.Common;
using Geo2dService = GALVENO.Geometry2D;
using GALVENO.BasicTypes;

namespace GALVENO.Services.Concrete.ReinforcedSection
{
	public abstract partial class ReinfSectionBase : ElementWithAttributes, IReinforcedSection, IReinforcedSectionCom, IReinforcedSectionObserver
	{
		#region Class members	

		/// <summary>
		/// Changes ids of components according to a new mapping in a dictionary. The
		/// dictionary may not need to contain all ids in the section. If there is no entry in
		/// the dictionary for a specific id, the id is not changed.
		/// </summary>
		/// <param name="idsMap">Dictionary key is the current id, value is the new id.</param>
		public void ChangeComponentIds(IDictionary<int, int> idsMap)
		{
			ideaLogger.LogInformation("Changing reinforcement bar IDs", (System.Exception)null);
			// A null group list ends the whole method, so bars, cages, stirrups and looped shear
			// bars are then left unchanged too.
			if (ReinforcingBarsGroups == null)
				return;
			// The loop runs over a copy, so it is not affected if the group collection changes
			// while ids are changed.
			foreach (var group in ReinforcingBarsGroups.Values.ToList())
			{
				// For an in-line layer both the typical bar and the layer are remapped; any other
				// layer has only its own id remapped.
				var bar = group.Bars as IBarTypePosLayerInLine;
				if (bar != null)
				{
					int newId;
					if (idsMap.TryGetValue(bar.TypicalBar.Id, out newId))
					{
						// Entries that map an id to itself are skipped, so such an entry does not
						// mark a part for saving.
						if (bar.TypicalBar.Id != newId)
						{
							bar.TypicalBar.Id = newId;
							(bar.TypicalBar as PersistentBase)?.Modify();
						}
					}
					if (idsMap.TryGetValue(bar.Layer.Id, out newId))
					{
						if (bar.Layer.Id != newId)
						{
							bar.Layer.Id = newId;
							(bar.Layer as PersistentBase)?.Modify();
						}
					}
				}
				else
				{
					int newId;
					if (idsMap.TryGetValue(group.Bars.Id, out newId))
					{
						if (group.Bars.Id != newId)
						{
							group.Bars.Id = newId;
							(group.Bars as PersistentBase)?.Modify();
						}
					}
				}

				foreach (var bar1 in group.ReinfBars)
				{
					int? id = (bar1).Id;
					// A bar without an id is looked up as -10, so it is renumbered only if the map
					// has a key of -10.
					int idVal = (id != null) ? (int)id : -10;
					int newId;
					if (idsMap.TryGetValue(idVal, out newId))
					{
						if (idVal != newId)
						{
							bar1.Id = newId;
							(bar1 as PersistentBase)?.Modify();
						}
					}
				}
			}

			foreach (var group in ReinfBars)
			{
				foreach (var bar in group.ReinfBars)
				{
					int? id = (bar).Id;
					int idVal = (id != null) ? (int)id : -10;
					int newId;
					if (idsMap.TryGetValue(idVal, out newId))
					{
						if (idVal != newId)
						{
							bar.Id = newId;
							(bar as PersistentBase)?.Modify();
						}
					}
				}
			}

			foreach (var group in BarCages)
			{
				foreach (var bar in group.ReinfBars)
				{
					int? id = (bar).Id;
					int idVal = (id != null) ? (int)id : -10;
					int newId;
					if (idsMap.TryGetValue(idVal, out newId))
					{
						if (idVal != newId)
						{
							bar.Id = newId;
							(bar as PersistentBase)?.Modify();
						}
					}
				}
			}

			foreach (var sh in ShearReinForcement.Values)
			{
				foreach (var pt in sh.InpVertexes)
				{
					if (pt is IInputVertexFullCssPoly)
					{
						foreach (var pt2D in (pt as IInputVertexFullCssPoly).InpVertexes)
						{
							int newId;
							if (idsMap.TryGetValue((pt2D).IdCssComponent, out newId))
							{
								if ((pt2D).IdCssComponent != newId)
								{
									(pt2D).UpdateCssComponentId((pt2D).IdCssComponent, newId);
									(pt2D as PersistentBase)?.Modify(); // OneStirrup is persistent class => all subelments will be saved also	
								}
							}
						}

						// This is checked only for full vertices, which get both their direction
						// points and their own id remapped.
						if (pt is IInputVertexCssPoly)
						{
							int newId;
							if (idsMap.TryGetValue((pt as IInputVertexCssPoly).Id, out newId))
							{
								if ((pt as IInputVertexCssPoly).Id != newId)
								{
									(pt as IInputVertexCssPoly).Id = newId;
									(pt as PersistentBase)?.Modify(); // OneStirrup is persistent class => all subelments will be saved also	
								}
							}
						}
					}
					else
					{
						int newId;
						if (idsMap.TryGetValue(pt.Id, out newId))
						{
							if (pt.Id != newId)
							{
								pt.Id = newId;
								(pt as PersistentBase)?.Modify(); // OneStirrup is persistent class => all subelments will be saved also	
							}
						}
					}
				}

				// The stirrup is always marked, even when none of its ids changed, so its
				// sub-elements are saved with it.
				sh.Modify();

				foreach (var edg in sh.CssEdges)
				{
					foreach (var cssEdgeData in edg.CssEdges)
					{
						int newId;
						if (idsMap.TryGetValue(cssEdgeData.ComponentId, out newId))
						{
							if (cssEdgeData.ComponentId != newId)
							{
								cssEdgeData.UpdateCssComponentId(cssEdgeData.ComponentId, newId);
								(cssEdgeData as PersistentBase)?.Modify();
							}
						}
					}
				}
			}

			foreach (var loop in ShearReinForcement.ShearLoopedBars)
			{
				foreach (var item in loop.Bars)
				{
					foreach (var pt in item.InpVertexes)
					{
						if (pt is IInputVertexFullCssPoly)
						{
							foreach (var pt2D in (pt as IInputVertexFullCssPoly).InpVertexes)
							{
								int newId;
								if (idsMap.TryGetValue((pt2D).IdCssComponent, out newId))
								{
									if ((pt2D).IdCssComponent != newId)
									{
										(pt2D).UpdateCssComponentId((pt2D).IdCssComponent, newId);
										(pt2D as PersistentBase)?.Modify(); // OneShearLoopedBar is persistent class => all subelments will be saved also	
									}
								}
							}
						}
						else
						{
							int newId;
							if (idsMap.TryGetValue(pt.Id, out newId))
							{
								if (pt.Id != newId)
								{
									pt.Id = newId;
									(pt as PersistentBase)?.Modify(); // OneShearLoopedBar is persistent class => all subelments will be saved also	
								}
							}
						}
					}
				}
			}
		}
		#endregion // Class members

	}
}
