using System;

namespace SyneLin.MprlModel
{
	/// <summary>
	/// Kind of library table: what its items are. A filter may combine kinds. Names set equal to
	/// another are other names callers use for the same kind.
	/// </summary>
	[Flags]
	public enum TableContainerType
	{
		None = 0,
		Unknown = None,
		CrossSection = 1,
		CrossSections = CrossSection,
		CROSS_SECTION_TABLE = CrossSection,
		Section = CrossSection,
		PROFILE = CrossSection,
		Material = 2,
		Materials = Material,
		MATERIAL = Material,
		MATERIAL_TABLE = Material,
		BasicMaterial = Material,
		ConcreteTable = Material,
		PlateThickness = 4,
		PlateThicknesses = PlateThickness,
		THICKNESS = PlateThickness,
		PLATE_THICNKESS_TABLE = PlateThickness,
		Profile = PlateThickness,
		SteelStrands = 8,
		STEEL_STRANDS = SteelStrands,
		STEEL_STRANDS_TABLE = SteelStrands,
		SteelTable = SteelStrands,
		Standard = SteelStrands,
		PrestressingSteel = SteelStrands,
		PrestresingSteel = SteelStrands,
		Fastener = 16,
		Fasteners = Fastener,
		FASTENERS = Fastener,
		FASTENERS_TABLE = Fastener,
		FastenerTable = Fastener,
	}

	/// <summary>
	/// Kind of library material. A filter may combine kinds; All takes every kind.
	/// </summary>
	[Flags]
	public enum MaterialType
	{
		None = 0,
		Concrete = 1,
		MatConcrete = Concrete,
		Reinforcement = 2,
		MatConcreteReinforcement = Reinforcement,
		Steel = 4,
		MatSteel = Steel,
		Timber = 8,
		MatTimber = Timber,
		Weld = 16,
		MatWeldingRod = Weld,
		WeldingMaterial = Weld,
		SteelStrand = 32,
		MatSteelStrand = SteelStrand,
		PreStress = SteelStrand,
		Prestress = SteelStrand,
		BoltGrade = 64,
		MatBoltGrade = BoltGrade,
		Bolt = BoltGrade,
		All = Concrete | Reinforcement | Steel | Timber | Weld | SteelStrand | BoltGrade,
		Any = All,
	}

	/// <summary>
	/// Shape of a library cross-section. A filter may combine shapes; All takes every shape.
	/// </summary>
	[Flags]
	public enum CssType
	{
		None = 0,
		ISection = 1,
		IProfile = ISection,
		Channel = 2,
		TSection = 4,
		T = TSection,
		Angle = 8,
		SquareHollow = 16,
		SquareTube = SquareHollow,
		RectangularHollow = 32,
		RectangularTube = RectangularHollow,
		CircularHollow = 64,
		CircularTube = CircularHollow,
		CircularBar = 128,
		Rod = CircularBar,
		WideFlatPlate = 256,
		FlatPlate = WideFlatPlate,
		All = ISection | Channel | TSection | Angle | SquareHollow | RectangularHollow | CircularHollow | CircularBar | WideFlatPlate,
		AllTypes = All,
		Any = All,
		AllCss = All,
		SectionI = ISection,
		SectionU = Channel,
		SectionB = RectangularHollow,
		SectionTRolled = TSection,
		SectionL = Angle,
		SectionO = CircularHollow,
		SectionO_new = CircularBar,
	}

	/// <summary>
	/// Kind of library fastener. A filter may combine kinds; All takes every kind.
	/// </summary>
	[Flags]
	public enum FastenerType
	{
		None = 0,
		Bolt = 1,
		Nut = 2,
		Washer = 4,
		BoltAssembly = 8,
		Pin = 16,
		All = Bolt | Nut | Washer | BoltAssembly | Pin,
		Any = All,
	}

	/// <summary>
	/// Database table that holds the values of an item; the element header names it so the
	/// database storage knows where to read the item from.
	/// </summary>
	public enum EfTableType
	{
		None = 0,
		Bolt,
		BoltAssembly,
		Nut,
		Pin,
		Washer,
		MaterialBoltGrade,
		MaterialBoltGradeHKG,
		MaterialConcreteACI,
		MaterialConcreteAUS,
		MaterialConcreteCAN,
		MaterialConcreteCHN,
		MaterialConcreteECEN,
		MaterialConcreteGFRP,
		MaterialConcreteHKG,
		MaterialConcreteIND,
		MaterialConcreteRUS,
		MaterialConcreteSIA,
		MaterialReinforcementACI,
		MaterialReinforcementECEN,
		MaterialReinforcementSIA,
		MaterialReinforcementGFRP,
		MaterialSteelASTM,
		MaterialSteelAUS,
		MaterialSteelCAN,
		MaterialSteelCHN,
		MaterialSteelECEN,
		MaterialSteelHKG,
		MaterialSteelIND,
		MaterialSteelRUS,
		MaterialSteelSIA,
		MaterialTimber,
		MaterialWeldingRodsAISC,
		MaterialWeldingRodsAS,
		MaterialWeldingRodsCHN,
		MaterialWeldingRodsCISC,
		MaterialWeldingRodsECEN,
		MaterialWeldingRodsHKG,
		MaterialWeldingRodsIS,
		MaterialWeldingRodsRUS,
		CssAngle,
		CssChannel,
		CssCircularBar,
		CssCircularHollow,
		CssIProfile,
		CssRectangularHollow,
		CssSquareHollow,
		CssTSection,
		CssWideFlatPlate,
		SteelPlate,
		SteelStrandsACI,
		SteelStrandsECEN,
		SteelStrandsSIA,
	}
}
