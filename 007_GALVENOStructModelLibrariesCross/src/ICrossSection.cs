using System.Collections.Generic;
using GALVENO.DataModel;
using GALVENO.Geometry2D;
using GALVENO.StructModel.Libraries.Material;

namespace GALVENO.StructModel.Libraries.CrossSection
{
	/// <summary>
	/// Cross-section of the library: its components (each a region of one material), its
	/// characteristics and the kind of shape it was made as.
	/// </summary>
	[System.Runtime.InteropServices.Guid("8291b59e-298f-4dd7-b4a9-4e0a117a844f")]
	public partial interface ICrossSection : IModelItem
	{
		/// <summary>
		/// Components of the section; <see cref="ICssComponentCollection.Items"/> keeps their order.
		/// </summary>
		ICssComponentCollection Components { get; }

		/// <summary>
		/// Kind of shape the section was made as.
		/// </summary>
		CrossSectionType CrossSectionType { get; set; }

		/// <summary>
		/// Bounding rectangle of the outlines of all components (in the plane of the section).
		/// </summary>
		System.Windows.Rect Bounds { get; }

		/// <summary>
		/// Rotation of the section about the member's axis (radians), added to the principal angle
		/// of its characteristics.
		/// </summary>
		double CrossSectionRotation { get; set; }
	}

	/// <summary>
	/// A component of a cross-section: a region of one material.
	/// </summary>
	public interface ICssComponent
	{
		/// <summary>
		/// Id of the component in its section.
		/// </summary>
		int Id { get; set; }

		/// <summary>
		/// Outline (and openings) of the component.
		/// </summary>
		IRegion2D Geometry { get; set; }

		IMaterial Material { get; set; }

		/// <summary>
		/// Cross-section characteristics of the component's region (area ...).
		/// </summary>
		ICssCharacteristics CssCharact { get; }

		/// <summary>
		/// Construction phase in which the component comes into the section.
		/// </summary>
		int Phase { get; set; }
	}

	/// <summary>
	/// The components of a cross-section.
	/// </summary>
	public interface ICssComponentCollection
	{
		IList<ICssComponent> Items { get; }
	}

	/// <summary>
	/// Kind of shape a cross-section was made as.
	/// </summary>
	public enum CrossSectionType
	{
		General,
		RolledI,
		RolledIPar,
		RolledU,
		RolledUPar,
		RolledT,
		RolledTI,
		RolledAngle,
		RolledLPar,
		RolledRHS,
		RolledRhsPar,
		RolledCHS,
		CHSPar,
		O,
		RolledChannel,
		RolledHSection,

		// the kinds 111's CrossSectionTypeTranslator names
		BeamShapeBox,
		BeamShapeBox1,
		BeamShapeIHaunchChamfer,
		BeamShapeIHaunchChamferAssym,
		BeamShapeIrevDegen,
		BeamShapeIrevDegenAdd,
		BeamShapeIZDegen,
		BeamShapeLDegen,
		BeamShapeRevU,
		BeamShapeTrevDegen,
		BeamShapeTrevDegenAdd,
		BeamShapeTrevChamferHaunchD,
		BeamShapeTrevChamferHaunchS,
		BeamShapeZDegen,
		Welded1,
		Welded2,
		Welded3,
		Welded4,
		Welded5,
		Welded6,
		WeldedRibbedOutput,
		WeldedRibbedUser,
		Welded7,
		ThinWalledCToSpecial,
		ThinWalledCToSpecial2,
		ThinWalledCTt,
		ThinWalledCTt2,
		ThinWalledFree,
		ThinWalledLTt,
		ThinWalledLgenTt,
		ThinWalledOmegaTt,
		ThinWalledRegPolTt,
		ThinWalledSigmaTt,
		ThinWalledUTt,
		ThinWalledZTt,
		ThinWalledZedTt,
		CompositeBeamBox,
		CompositeBeamBox1,
		CompositeBeamIgenT,
		CompositeBeamLLeft,
		CompositeBeamPlate,
		CompositeBeamRResT,
		CompositeBeamRResT1,
		CompositeBeamRT,
		CompositeBeamShapeChamf,
		CompositeBeamShapeChamfAssym,
		CompositeBeamShapeIgen,
		CompositeBeamShapeIT,
		CompositeBeamShapeITAssym,
		CompositeBeamShapeTT,
		CompositeBeamTLeft,
		CompositeBeamTrapezoid,
		CompositeBeamTresT,
		CompositeBeamTrev,
		CompositeBeamTrevResI,
		CompositeBeamTrevResI1,
		CompositeBeamTrevResR,
		CompositeBeamTrevResR1,
		CompositeBeamTrevT,
		GeneralConcrete,
		GeneralSteel,
		Tube,
		TubeSpecial,
		Tapered2Girder,
		Tapered2Nonsym,
		Tapered1Symmetric,
		Tapered1NonSymmetric,
		LShape,
		LShapeMirrored,
		OShape,
		OneComponent,
		Oval,
		Rectangle,
		RHSg,
		Rolled2I,
		Rolled2L,
		Rolled2Lt,
		Rolled2Lu,
		Rolled2UC,
		Rolled2UO,
		RolledIfillet,
		RolledIU,
		RolledL,
		RolledRHSfillet,
		RolledTfillet,
		RolledUfillet,
		SShape,
		SolidClosed,
		TShape,
		TShapeRev,
		TShape_2,
		TShape_3,
		TimberRectangle,
		TrapezoidalShape,
		TTShape,
		TTShape_2,
		Ttfh,
		Ttfhrev,
		TwTT,
		Twh,
		Twhrev,
		UShape,
		Unknown,
		ZShape,
	}

	/// <summary>
	/// How a steel section is made.
	/// </summary>
	public enum FabricationType
	{
		/// <summary>
		/// Rolled, no welds.
		/// </summary>
		FabricationWithoutWeld,

		/// <summary>
		/// Welded of plates.
		/// </summary>
		Welded,

		/// <summary>
		/// Cold formed (thin walled).
		/// </summary>
		ColdFormed,

		/// <summary>
		/// Welded thin walled.
		/// </summary>
		WeldedThinWalled,

		Rolled = FabricationWithoutWeld,
		Formed = ColdFormed,
		Formed_cold = ColdFormed
	}

	/// <summary>
	/// A cross-section as COM clients see it. (Only the type so far; its members come with the
	/// parts that use it.)
	/// </summary>
	[System.Runtime.InteropServices.ComVisible(true)]
	[System.Runtime.InteropServices.Guid("2C145CE4-45B4-451B-AAB0-E1DBB4CD7858")]
	public interface ICrossSectionCom
	{
	}

	/// <summary>
	/// Bolt assembly of the library, kept in the model's storage under its id like the sections.
	/// </summary>
	public interface IBoltAssembly : IModelItem
	{
		/// <summary>The grade of the bolt (its material).</summary>
		IMaterial BoltGrade { get; set; }

		/// <summary>Nominal diameter of the bolt [m].</summary>
		double Diameter { get; set; }

		/// <summary>Diameter of the hole for the bolt [m].</summary>
		double Borehole { get; set; }

		double HeadDiameter { get; set; }

		double DiagonalHeadDiameter { get; set; }

		double HeadHeight { get; set; }

		/// <summary>Gross cross-section area of the shank [m^2].</summary>
		double GrossArea { get; set; }

		/// <summary>Tensile stress area of the threaded part [m^2].</summary>
		double TensileStressArea { get; set; }

		double NutThickness { get; set; }

		double WasherThickness { get; set; }

		/// <summary>Whether a washer is under the head.</summary>
		bool WasherAtHead { get; set; }

		/// <summary>Whether a washer is under the nut.</summary>
		bool WasherAtNut { get; set; }

		/// <summary>One of the default assemblies: shown read-only.</summary>
		bool IsDefaultBoltAssembly { get; }
	}

	/// <summary>
	/// Pin of the library. (Only the type so far; its members come with the parts that use it.)
	/// </summary>
	public interface IPin
	{
	}

	/// <summary>
	/// Additional eccentricity of a rib's section (no longer used).
	/// </summary>
	[System.Obsolete]
	public interface ICssRibAdditionalEccentricity
	{
		System.Windows.Vector Eccentricity { get; set; }
	}

	/// <summary>
	/// Thermal data of the components of a cross-section, by component index.
	/// </summary>
	public interface IComponentsThermalAttribute
	{
		IDictionary<int, DataModel.Materials.IComponentThermalDataItem> Components { get; }
	}

	/// <summary>
	/// Creep coefficients of the components of a cross-section, by component index.
	/// </summary>
	public interface IComponentsCreepCoefficientAttribute
	{
		IDictionary<int, DataModel.Materials.IComponentCreepCoefficientDataItem> Components { get; }
	}
}
