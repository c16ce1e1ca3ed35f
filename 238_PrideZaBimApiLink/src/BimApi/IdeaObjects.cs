using System.Collections.Generic;
using SyneLin.OpenModel;
using SyneLin.OpenModel.CrossSection;
using SyneLin.OpenModel.Geometry3D;
using SyneLin.OpenModel.Loading;
using SyneLin.OpenModel.Model;

namespace PrideZa.BimApi
{
	/// <summary>
	/// An item of the other program's model as a link hands it over: the link's importers make
	/// them, the BIM importer writes them into the open model.
	/// </summary>
	public interface IIdeaObject
	{
		/// <summary>
		/// Id of the item, unique among the items of its kind (made from its identifier).
		/// </summary>
		string Id { get; }

		string Name { get; }
	}

	/// <summary>
	/// An item that has results (members).
	/// </summary>
	public interface IIdeaObjectWithResults : IIdeaObject
	{
	}

	public interface IIdeaNode : IIdeaObject
	{
		IdeaVector3D Vector { get; }
	}

	/// <summary>
	/// Kind of a material.
	/// </summary>
	public enum MaterialType
	{
		Steel,
		Concrete,
		Reinforcement,
		PrestressSteel,
		BoltGrade,
		Timber,
		Welding,
	}

	/// <summary>
	/// A material given with its values (the open model's material, whose Id the importer sets).
	/// </summary>
	public interface IIdeaMaterial : IIdeaObject
	{
		SyneLin.OpenModel.Material.Material Material { get; }
	}

	/// <summary>
	/// A material given by its name only: the reader takes its values from its library.
	/// </summary>
	public interface IIdeaMaterialByName : IIdeaMaterial
	{
		MaterialType MaterialType { get; }
	}

	public interface IIdeaCrossSection : IIdeaObject
	{
		IIdeaMaterial Material { get; }
	}

	/// <summary>
	/// Cross-section given by its name only: the reader takes it from its library.
	/// </summary>
	public interface IIdeaCrossSectionByName : IIdeaCrossSection
	{
	}

	/// <summary>
	/// Cross-section given by its shape kind and dimensions.
	/// </summary>
	public interface IIdeaCrossSectionByParameters : IIdeaCrossSection
	{
		CrossSectionType Type { get; }

		HashSet<Parameter> Parameters { get; }
	}

	public interface IIdeaSegment3D : IIdeaObject
	{
		IIdeaNode StartNode { get; }

		IIdeaNode EndNode { get; }

		CoordSystem LocalCoordinateSystem { get; }
	}

	public interface IIdeaLineSegment3D : IIdeaSegment3D
	{
	}

	public interface IIdeaElement1D : IIdeaObject
	{
		IIdeaCrossSection StartCrossSection { get; }

		IIdeaCrossSection EndCrossSection { get; }

		IdeaVector3D EccentricityBegin { get; }

		IdeaVector3D EccentricityEnd { get; }

		/// <summary>
		/// Rotation of the cross-section about the element's axis, in radians.
		/// </summary>
		double RotationRx { get; }

		IIdeaSegment3D Segment { get; }
	}

	/// <summary>
	/// Part of a tapered member between two relative positions (0 to 1), with its cross-sections.
	/// </summary>
	public interface IIdeaSpan : IIdeaObject
	{
		double StartPosition { get; }

		double EndPosition { get; }

		IIdeaCrossSection StartCrossSection { get; }

		IIdeaCrossSection EndCrossSection { get; }
	}

	public interface IIdeaTaper : IIdeaObject
	{
		IEnumerable<IIdeaSpan> Spans { get; }
	}

	public interface IIdeaMember1D : IIdeaObjectWithResults
	{
		Member1DType Type { get; }

		List<IIdeaElement1D> Elements { get; }

		/// <summary>
		/// The member's cross-section, when it has one for its whole length; else that of its first element.
		/// </summary>
		IIdeaCrossSection CrossSection { get; }

		IIdeaTaper Taper { get; }

		Alignment Alignment { get; }

		bool MirrorY { get; }

		bool MirrorZ { get; }
	}

	public interface IIdeaLoadGroup : IIdeaObject
	{
		LoadGroupType GroupType { get; }

		Relation Relation { get; }

		double GammaQ { get; }

		double Dzeta { get; }

		double GammaGInf { get; }

		double GammaGSup { get; }

		double Psi0 { get; }

		double Psi1 { get; }

		double Psi2 { get; }
	}

	public interface IIdeaLoadCase : IIdeaObject
	{
		LoadCaseType LoadType { get; }

		LoadCaseSubType Type { get; }

		VariableType Variable { get; }

		IIdeaLoadGroup LoadGroup { get; }
	}

	public interface IIdeaCombiItem : IIdeaObject
	{
		IIdeaLoadCase LoadCase { get; }

		double Coeff { get; }
	}

	public interface IIdeaCombiInput : IIdeaObject
	{
		TypeOfCombiEC TypeCombiEC { get; }

		TypeCalculationCombiEC TypeCalculationCombi { get; }

		List<IIdeaCombiItem> CombiItems { get; }
	}

	/// <summary>
	/// How a member meets a connection.
	/// </summary>
	public enum IdeaConnectedMemberType
	{
		/// <summary>
		/// Connected to the connection's parts directly.
		/// </summary>
		DIRECT,
	}

	/// <summary>
	/// A member as it meets a connection point.
	/// </summary>
	public interface IIdeaConnectedMember : IIdeaObject
	{
		IIdeaMember1D IdeaMember { get; }

		bool IsContinuous { get; }
	}

	public interface IIdeaPlate : IIdeaObject
	{
		IIdeaMaterial Material { get; }

		double Thickness { get; }
	}

	public interface IIdeaFoldedPlate : IIdeaObject
	{
		IEnumerable<IIdeaPlate> Plates { get; }
	}

	/// <summary>
	/// Plate cut out of other parts (an opening).
	/// </summary>
	public interface IIdeaNegativePlate : IIdeaPlate
	{
	}

	public interface IIdeaWeld : IIdeaObject
	{
		double Thickness { get; }
	}

	public interface IIdeaBoltGrid : IIdeaObject
	{
		IEnumerable<IdeaVector3D> Positions { get; }
	}

	public interface IIdeaAnchorGrid : IIdeaBoltGrid
	{
	}

	/// <summary>
	/// Plane a cut is made by.
	/// </summary>
	public interface IIdeaWorkPlane : IIdeaObject
	{
		IdeaVector3D Origin { get; }

		IdeaVector3D Normal { get; }
	}

	public interface IIdeaCut : IIdeaObject
	{
		IIdeaObject ModifiedObject { get; }

		IIdeaObject CuttingObject { get; }
	}

	/// <summary>
	/// A connection point: a node with the members, plates, bolts, welds and cuts that meet there.
	/// </summary>
	public interface IAlnoRixPoint : IIdeaObject
	{
		IIdeaNode Node { get; }

		IEnumerable<IIdeaConnectedMember> ConnectedMembers { get; }

		IEnumerable<IIdeaPlate> Plates { get; }

		IEnumerable<IIdeaFoldedPlate> FoldedPlates { get; }

		IEnumerable<IIdeaWeld> Welds { get; }

		IEnumerable<IIdeaBoltGrid> BoltGrids { get; }

		IEnumerable<IIdeaAnchorGrid> AnchorGrids { get; }

		IEnumerable<IIdeaCut> Cuts { get; }
	}
}
