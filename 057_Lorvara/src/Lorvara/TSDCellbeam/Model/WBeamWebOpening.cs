using System;
using System.Linq;
using System.Xml.Linq;
using Lorvara.TSDCellbeam.Helpers;
namespace Lorvara.TSDCellbeam.Model
{
	/// <summary>
	/// Describes one web opening; its type is stored in Handle, and only the values that fit that
	/// type are exchanged.
	/// </summary>
	public class WBeamWebOpening : WBeamObject
	{
		/// <summary>
		///Gets the type of the web.
		/// </summary>
		/// <value>
		/// The type of the web.
		/// </value>
		public LorvaraCellBeamWebOpeningType Type
		{
			get
			{
				// The opening type is derived from Handle each time, so Handle must be set before
				// Process for the type checks below to pick the right branch.
				return (LorvaraCellBeamWebOpeningType)Enum.Parse(typeof(LorvaraCellBeamWebOpeningType), Handle.ToString());
			}
			set
			{
				Handle = (int)value;
			}
		}

		/// <summary>
		/// Gets or sets the diameter (of a circular opening).
		/// </summary>
		public double Diameter { get; set; }

		/// <summary>
		/// Gets or sets the distance from left, measured from the left support to the opening.
		/// </summary>
		public double DistanceFromLeft { get; set; }

		/// <summary>
		/// Gets or sets a value indicating whether the circular opening has an infill stiffener.
		/// </summary>
		public bool HasInfillStiff { get; set; }

		/// <summary>
		/// Gets or sets the thickness of the cicular opening's infill stiffener.
		/// </summary>
		public double InfilThickness { get; set; }

		/// <summary>
		/// Gets or sets the infill type.
		/// </summary>
		/// <value>
		/// The infill type.
		/// </value>
		public LorvaraCellBeamWebOpeningInfilType InfilType { get; set; }

		/// <summary>
		/// Gets or sets a value indicating whether the circular opening has a ring stiffener.
		/// </summary>
		public bool HasRingStiff { get; set; }

		/// <summary>
		/// Gets or sets the thickness of the cicular opening's ring stiffener.
		/// </summary>
		public double RingThickness { get; set; }

		/// <summary>
		/// Gets or sets the width of the ring stiffener.
		/// </summary>
		public double RingWidth { get; set; }

		/// <summary>
		/// Gets or sets the type of the elongatation.
		/// </summary>
		public LorvaraElongatationType ElongatationType { get; set; }

		/// <summary>
		/// Gets or sets a value indicating whether the elongated opening has horizontal stiffeners.
		/// </summary>
		public bool HasHorizStiff { get; set; }

		/// <summary>
		/// Gets or sets the elongated opening horizontal stiffener width of top plate.
		/// </summary>
		public double TopPlateWidth { get; set; }

		/// <summary>
		/// Gets or sets the elongated opening horizontal stiffener thickness of top plate.
		/// </summary>
		public double TopPlateThk { get; set; }

		/// <summary>
		/// Gets or sets the elongated opening horizontal stiffener width of bottom plate.
		/// </summary>
		public double BtmPlateWidth { get; set; }

		/// <summary>
		/// Gets or sets the elongated opening horizontal stiffener thickness of bottom plate.
		/// </summary>
		public double BtmPlateThk { get; set; }

		/// <summary>
		/// Gets or sets the top applied sides.
		/// </summary>
		/// <value>
		/// The top applied sides.
		/// </value>
		public int TopAppliedSides { get; set; }
		/// <summary>
		/// Gets or sets the BTM applied sides.
		/// </summary>
		/// <value>
		/// The bottom applied sides.
		/// </value>
		public int BtmAppliedSides { get; set; }

		/// <remarks>
		/// For processing optimized data - only process properties that are in the XML.
		/// </remarks>
		internal override  void Process(XElement xe, LorvaraProcessType pType)
		{
			// Diameter and position are handled for every opening type.
			LorvaraHelper.Process<WBeamWebOpening, double>(xe, this, x => x.Diameter, pType);
			LorvaraHelper.Process<WBeamWebOpening, double>(xe, this, x => x.DistanceFromLeft, pType);

			// For circular openings the flag is processed first so that, on reading, its new value
			// decides whether the infill values are read.
			if (Type == LorvaraCellBeamWebOpeningType.Circular)
			{
				LorvaraHelper.Process<WBeamWebOpening, bool>(xe, this, x => x.HasInfillStiff, pType);

				if (HasInfillStiff)
				{
					LorvaraHelper.Process<WBeamWebOpening, LorvaraCellBeamWebOpeningInfilType>(xe, this, x => x.InfilType, pType);
					LorvaraHelper.Process<WBeamWebOpening, double>(xe, this, x => x.InfilThickness, pType);
				}

				// The ring flag is handled on its own after the infill block; a circular opening
				// may have both stiffeners, either, or neither.
				LorvaraHelper.Process<WBeamWebOpening, bool>(xe, this, x => x.HasRingStiff, pType);

				if (HasRingStiff)
				{
					LorvaraHelper.Process<WBeamWebOpening, double>(xe, this, x => x.RingThickness, pType);
					LorvaraHelper.Process<WBeamWebOpening, double>(xe, this, x => x.RingWidth, pType);
				}
			}

			// Elongated openings skip the circular stiffener values and use horizontal plates
			// instead.
			if (Type == LorvaraCellBeamWebOpeningType.Elongated)
			{
				LorvaraHelper.Process<WBeamWebOpening, LorvaraElongatationType>(xe, this, x => x.ElongatationType, pType);
				LorvaraHelper.Process<WBeamWebOpening, bool>(xe, this, x => x.HasHorizStiff, pType);
				// The plate sizes and applied sides are only handled when horizontal stiffeners
				// are present; otherwise they keep their current values.
				if (HasHorizStiff)
				{
					LorvaraHelper.Process<WBeamWebOpening, double>(xe, this, x => x.TopPlateWidth, pType);
					LorvaraHelper.Process<WBeamWebOpening, double>(xe, this, x => x.TopPlateThk, pType);
					LorvaraHelper.Process<WBeamWebOpening, double>(xe, this, x => x.BtmPlateWidth, pType);
					LorvaraHelper.Process<WBeamWebOpening, double>(xe, this, x => x.BtmPlateThk, pType);
					LorvaraHelper.Process<WBeamWebOpening, int>(xe, this, x => x.TopAppliedSides, pType);
					LorvaraHelper.Process<WBeamWebOpening, int>(xe, this, x => x.BtmAppliedSides, pType);

				}
			}
		}

		/// <summary>
		/// class constructor
		/// </summary>
		public WBeamWebOpening() { }
	}
}
