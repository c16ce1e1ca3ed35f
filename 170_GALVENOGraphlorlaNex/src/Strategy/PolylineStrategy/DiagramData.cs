/*
 * Collects colored value bands and diagram nodes for a polyline diagram. Each region starts where
 * the previous one ended, or at the constructor's minimum, so regions must be added in ascending
 * order. Adding a node updates the running MinValue and MaxValue of node values. IsValid then
 * checks that the bands form one unbroken range.
 */
using System;
using System.Collections.Generic;
using System.Windows.Media;
using System.Windows;
using System.Linq;
using GALVENO.Geometry3D;

namespace GALVENO.GraphlorlaNex.Strategy.PolylineStrategy
{
	public class DiagramData
	{
		private double lastMinValue;
		private List<DiagramRegion> regions = new List<DiagramRegion>();
		private List<DiagramNode> nodes = new List<DiagramNode>();

		public DiagramData(double minValue)
		{
			this.lastMinValue = minValue;
		}

		public ICollection<DiagramRegion> Regions 
		{ 
			get 
			{ 
				return this.regions; 
			} 
		}
		
		public ICollection<DiagramNode> Nodes 
		{ 
			get 
			{ 
				return this.nodes; 
			} 
		}

		public double MinValue { get; private set; }

		public double MaxValue { get; private set; }

		/// <summary>
		/// Example: built with 0, then AddDiagramRegion(red, 10) and AddDiagramRegion(blue, 25)
		/// gives the bands 0–10 and 10–25.
		/// </summary>
		public void AddDiagramRegion(Color color, double maxValue)
		{
			DiagramRegion region = new DiagramRegion();
			region.Color = color;
			region.Min = lastMinValue;
			region.Max = maxValue;

			this.regions.Add(region);

			this.lastMinValue = maxValue;
		}

		public void AddDiagramNode(DiagramNode item)
		{
			if (item == null)
			{
				return;
			}

			// The first node sets both bounds, so after ClearDiagramNodes the range restarts from
			// the next node rather than keeping the old extremes.
			if (this.nodes.Count == 0)
			{
				MinValue = MaxValue = item.Value;
			}
			else
			{
				MinValue = Math.Min(MinValue, item.Value);
				MaxValue = Math.Max(MaxValue, item.Value);
			}

			this.nodes.Add(item);
		}

		public void ClearDiagramRegions()
		{
			this.regions.Clear();
		}

		public void ClearDiagramNodes()
		{
			this.nodes.Clear();
		}

		public bool IsValid()
		{
			if (this.Nodes == null)
			{
				return false;
			}

			if (this.Regions == null)
			{
				return false;
			}

			if (this.Regions.Count == 0)
			{
				return false;
			}

			double min = this.regions[0].Min;

			foreach (DiagramRegion region in this.Regions)
			{
				if (region.IsValid() == false)
				{
					return false;
				}

				// Each region must begin where the previous one ended, within Extension.IsEqual
				// tolerance, so any gap or overlap fails; the first pass always matches because
				// min starts at regions[0].Min.
				if (GALVENO.Extension.IsEqual(min, region.Min) == false)
				{
					return false;
				}

				min = region.Max;
			}

			return true; 
		}
	}
}
