/*
 * Describes a bolt assembly by pointing at a chosen bolt, bolt grade, nut and washer, each through
 * a pair of Guids: the ID of the item and the ID of the table it comes from. It also stores the
 * bolt's sizes and areas, the nut and washer thicknesses, which washers are present, and whether
 * the bolt is preloaded. The constructor tags the instance as FastenerType.BoltAssembly. None of
 * the setters validate their values or check them against one another.
 */
using System;

namespace SyneLin.MprlModel.Fasteners
{
	public class BoltAssembly : MprlFastener, IBoltAssembly, IBoltAssembly2
	{
		/// <summary>
		/// Each selection is an item ID paired with the ID of its table, and the two members of a
		/// pair are set independently.
		/// </summary>
		private Guid selectedBoltID;
		private Guid selectedBoltTableID;
		private Guid boltGradeID;
		private Guid boltGradeTableID;
		private Guid selectedNutID;
		private Guid selectedNutTableID;
		/// <summary>
		/// WasherAtHeat and WasherAtNut are independent flags, and nothing here links them to
		/// SelectedWasherID or WasherThickness.
		/// </summary>
		private bool washerAtHeat;
		private bool washerAtNut;
		private Guid selectedWasherID;
		private Guid selectedWasherTableID;
		private bool preloaded;

		public double Diameter { get; set; }

		public double BoreHole { get; set; }

		public double HeadDiameter { get; set; }

		public double DiagonalHeadDiameter { get; set; }

		public double HeadHeight { get; set; }

		public double GrossCssArea { get; set; }

		public double TensileStressArea { get; set; }

		public bool Preloaded
		{
			get
			{
				return preloaded;
			}
			set
			{
				preloaded = value;
			}
		}

		public Guid SelectedBoltID
		{
			get
			{
				return selectedBoltID;
			}
			set
			{
				selectedBoltID = value;
			}
		}

		public Guid SelectedBoltTableID
		{
			get
			{
				return selectedBoltTableID;
			}
			set
			{
				selectedBoltTableID = value;
			}
		}

		public Guid BoltGradeID
		{
			get
			{
				return boltGradeID;
			}
			set
			{
				boltGradeID = value;
			}
		}

		public Guid BoltGradeTableID
		{
			get
			{
				return boltGradeTableID;
			}
			set
			{
				boltGradeTableID = value;
			}
		}

		public double NutThickness { get; set; }

		public Guid SelectedNutID
		{
			get
			{
				return selectedNutID;
			}
			set
			{
				selectedNutID = value;
			}
		}

		public Guid SelectedNutTableID
		{
			get
			{
				return selectedNutTableID;
			}
			set
			{
				selectedNutTableID = value;
			}
		}

		public double WasherThickness { get; set; }

		public bool WasherAtHeat
		{
			get
			{
				return washerAtHeat;
			}
			set
			{
				washerAtHeat = value;
			}
		}

		public bool WasherAtNut
		{
			get
			{
				return washerAtNut;
			}
			set
			{
				washerAtNut = value;
			}
		}

		public Guid SelectedWasherID
		{
			get
			{
				return selectedWasherID;
			}
			set
			{
				selectedWasherID = value;
			}
		}

		public Guid SelectedWasherTableID
		{
			get
			{
				return selectedWasherTableID;
			}
			set
			{
				selectedWasherTableID = value;
			}
		}

		public BoltAssembly()
			: base()
		{
			TypeOfFastener = FastenerType.BoltAssembly;
		}
	}
}
