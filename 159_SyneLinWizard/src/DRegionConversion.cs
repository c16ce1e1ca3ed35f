/*
 * Holds one detail region's data gathered during conversion: integer-keyed dictionaries, the
 * region's start and end, its selection state, and for walls the four corner lists and paired
 * eccentricity vectors.
 */
using System;
using System.Collections.Generic;
using FrameModeler.DataProviderService.Data;
using GALVENO.Geometry3D;

namespace SyneLin.Wizard
{
	public class DRegionConversion
	{
		/// <summary>
		/// Every collection is created here, so code filling a new instance can add to them without
		/// null checks.
		/// </summary>
		public DRegionConversion()
		{
			Beam = new Dictionary<int, BeamData>();
			FirstBeamPosition = new Dictionary<int, double>();
			SegmentStart = new Dictionary<int, double>();
			SegmentEnd = new Dictionary<int, double>();
			Haunch = new Dictionary<int, HaunchData>();
			InternalForceLength = new Dictionary<int, double>();
			LeftTop = new List<double>();
			LeftBottom = new List<double>();
			RightTop = new List<double>();
			RightBottom = new List<double>();
			InternalForceEcc = new Dictionary<int, Tuple<Vector3D, Vector3D>>();
		}

		public int Id { get; set; }
		public Dictionary<int, BeamData> Beam { get; set; }
		public Dictionary<int, HaunchData> Haunch { get; set; } //supplies, knee, apex
		public Dictionary<int, double> FirstBeamPosition { get; set; } //supplies, knee, apex

		public Dictionary<int, double> SegmentStart { get; set; } //supplies, knee, apex
		public Dictionary<int, double> SegmentEnd { get; set; } //supplies, knee, apex
		public Dictionary<int, double> InternalForceLength { get; set; } //supplies, knee, apex
		public double DRegionStart { get; set; }
		public double DRegionEnd { get; set; }
		public bool IsSelected { get; set; }

		//bc_Wall
		public List<double> LeftTop { get; set; }
		public List<double> LeftBottom { get; set; }
		public List<double> RightTop { get; set; }
		public List<double> RightBottom { get; set; }
		/// <summary>
		/// Each entry pairs two 3D vectors under an integer key; the constructor starts it empty.
		/// </summary>
		public Dictionary<int, Tuple<Vector3D, Vector3D>> InternalForceEcc { get; set; }
	}
}
