using System.Linq;
using System;
using System.Xml.Linq;
using Lorvara.TSDCellbeam.Helpers;
namespace Lorvara.TSDCellbeam.Model
{
		/// <summary>
		/// Presents LORVARA stud configuration
		/// </summary>
	public class WBeamStudArrangement : WBeamObject
	{
		/// <summary>
		/// cost per stud
		/// </summary>
		public double Cost { get; set; }
		/// <summary>
		///  stud diameter (m)
		/// </summary>
		public double Diameter { get; set; }

		/// <summary>
		/// height of shear stud (m)
		/// </summary>
		public double Height { get; set; }

		/// <summary>
		/// lengths of zones from start of beam (m)
		/// </summary>
		public double[] ZoneLengths { get; set; }

		/// <summary>
		/// Number of studs in a group on AVD beams OR in a trough on Comflor beams
		/// </summary>
		public double[] NumberInTroughOrGroup { get; set; }

		/// <summary>
		/// pitch spacing of studs (m)
		/// </summary>
		public double[] Spacings { get; set; }

		/// <summary>
		/// stud type
		/// </summary>
		public LorvaraStudType Type { get; set; }

		/// <summary>
		/// ultimate tensile strength of stud (MPa)
		/// </summary>
		public double UltimateTensileStrength { get; set; }

		/// <summary>
		/// Sets the stud-arrangement handle; the arrays stay null until set or read.
		/// </summary>
		public WBeamStudArrangement()
		{
			Handle = (int)WBeamObjectType.WBObjStudArrange;
		}

		internal override  void Process(XElement xe, LorvaraProcessType pType)
		{
			// ZoneLengths, Spacings and NumberInTroughOrGroup are handled as separate arrays, so
			// nothing here checks that they have the same length.
			LorvaraHelper.Process<WBeamStudArrangement, double[]>(xe, this, x => x.ZoneLengths, pType);
			LorvaraHelper.Process<WBeamStudArrangement, double>(xe, this, x => x.UltimateTensileStrength, pType);
			LorvaraHelper.Process<WBeamStudArrangement, LorvaraStudType> (xe, this, x => x.Type, pType);
			LorvaraHelper.Process<WBeamStudArrangement, double[]>(xe, this, x => x.Spacings, pType);
			LorvaraHelper.Process<WBeamStudArrangement, double[]>(xe, this, x => x.NumberInTroughOrGroup, pType);
			LorvaraHelper.Process<WBeamStudArrangement, double>(xe, this, x => x.Height, pType);
			LorvaraHelper.Process<WBeamStudArrangement, double>(xe, this, x => x.Diameter, pType);
			LorvaraHelper.Process<WBeamStudArrangement, double>(xe, this, x => x.Cost, pType);
		}
	}
}
