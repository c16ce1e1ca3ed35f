using System.Collections.Generic;
using System.Linq;
using PrideZa.BimApi;
using PrideZa.BimApiLink.Identifiers;
using SyneLin.OpenModel;
using SyneLin.OpenModel.CrossSection;
using SyneLin.OpenModel.Geometry3D;
using SyneLin.OpenModel.Loading;
using SyneLin.OpenModel.Material;
using SyneLin.OpenModel.Model;

namespace PrideZa.BimApiLink.BimApi
{
	/// <summary>
	/// Base of the items the importers make: an item keeps the identifier it was made for, and its
	/// Id is that identifier's key (the item's number, name or handle in the other program).
	/// </summary>
	public abstract class AbstractIdeaObject<T> : IIdeaObject where T : IIdeaObject
	{
		protected AbstractIdeaObject(Identifier<T> identifier)
		{
			Identifier = identifier;
		}

		public Identifier<T> Identifier { get; }

		public virtual string Id => Identifier.GetStringId();

		public virtual string Name { get; set; }

		public override string ToString() => $"{typeof(T).Name} {Id} '{Name}'";
	}

	public class IdeaNode : AbstractIdeaObject<IIdeaNode>, IIdeaNode
	{
		public IdeaNode(Identifier<IIdeaNode> identifier) : base(identifier)
		{
		}

		public IdeaVector3D Vector { get; set; }
	}

	public class IdeaMaterialSteel : AbstractIdeaObject<IIdeaMaterial>, IIdeaMaterial
	{
		public IdeaMaterialSteel(Identifier<IIdeaMaterial> identifier) : base(identifier)
		{
		}

		public MatSteel Material { get; set; }

		Material IIdeaMaterial.Material => Material;
	}

	public class IdeaMaterialConcrete : AbstractIdeaObject<IIdeaMaterial>, IIdeaMaterial
	{
		public IdeaMaterialConcrete(Identifier<IIdeaMaterial> identifier) : base(identifier)
		{
		}

		public MatConcrete Material { get; set; }

		Material IIdeaMaterial.Material => Material;
	}

	/// <summary>
	/// Material known by its name: the reader takes it from its library (its values are not given).
	/// </summary>
	public class IdeaMaterialByName : AbstractIdeaObject<IIdeaMaterial>, IIdeaMaterialByName
	{
		public IdeaMaterialByName(Identifier<IIdeaMaterial> identifier) : base(identifier)
		{
		}

		public MaterialType MaterialType { get; set; }

		public Material Material => null;
	}

	public class IdeaCrossSectionByName : AbstractIdeaObject<IIdeaCrossSection>, IIdeaCrossSectionByName
	{
		public IdeaCrossSectionByName(Identifier<IIdeaCrossSection> identifier) : base(identifier)
		{
		}

		public IIdeaMaterial Material { get; set; }
	}

	public class IdeaCrossSectionByParameters : AbstractIdeaObject<IIdeaCrossSection>, IIdeaCrossSectionByParameters
	{
		public IdeaCrossSectionByParameters(Identifier<IIdeaCrossSection> identifier) : base(identifier)
		{
		}

		public CrossSectionType Type { get; set; }

		public HashSet<Parameter> Parameters { get; set; } = new HashSet<Parameter>();

		public IIdeaMaterial Material { get; set; }
	}

	public class IdeaLineSegment3D : AbstractIdeaObject<IIdeaSegment3D>, IIdeaLineSegment3D
	{
		public IdeaLineSegment3D(Identifier<IIdeaSegment3D> identifier) : base(identifier)
		{
		}

		public IIdeaNode StartNode { get; set; }

		public IIdeaNode EndNode { get; set; }

		public CoordSystem LocalCoordinateSystem { get; set; }
	}

	public class IdeaElement1D : AbstractIdeaObject<IIdeaElement1D>, IIdeaElement1D
	{
		public IdeaElement1D(Identifier<IIdeaElement1D> identifier) : base(identifier)
		{
		}

		public IIdeaCrossSection StartCrossSection { get; set; }

		public IIdeaCrossSection EndCrossSection { get; set; }

		public IdeaVector3D EccentricityBegin { get; set; } = new IdeaVector3D(0, 0, 0);

		public IdeaVector3D EccentricityEnd { get; set; } = new IdeaVector3D(0, 0, 0);

		public double RotationRx { get; set; }

		public IIdeaSegment3D Segment { get; set; }
	}

	public class IdeaSpan : AbstractIdeaObject<IIdeaSpan>, IIdeaSpan
	{
		public IdeaSpan(Identifier<IIdeaSpan> identifier) : base(identifier)
		{
		}

		public virtual double StartPosition { get; set; }

		public virtual double EndPosition { get; set; }

		public virtual IIdeaCrossSection StartCrossSection { get; set; }

		public virtual IIdeaCrossSection EndCrossSection { get; set; }
	}

	public class IdeaTaper : AbstractIdeaObject<IIdeaTaper>, IIdeaTaper
	{
		public IdeaTaper(Identifier<IIdeaTaper> identifier) : base(identifier)
		{
		}

		public IEnumerable<IIdeaSpan> Spans { get; set; } = new List<IIdeaSpan>();
	}

	public class IdeaMember1D : AbstractIdeaObject<IIdeaMember1D>, IIdeaMember1D
	{
		private IIdeaCrossSection crossSection;

		public IdeaMember1D(Identifier<IIdeaMember1D> identifier) : base(identifier)
		{
		}

		public Member1DType Type { get; set; }

		public virtual List<IIdeaElement1D> Elements { get; set; } = new List<IIdeaElement1D>();

		/// <summary>
		/// The cross-section given, else that at the start of the first element.
		/// </summary>
		public virtual IIdeaCrossSection CrossSection
		{
			get => crossSection ?? Elements?.FirstOrDefault()?.StartCrossSection;
			set => crossSection = value;
		}

		public IIdeaTaper Taper { get; set; }

		public Alignment Alignment { get; set; } = Alignment.Center;

		public bool MirrorY { get; set; }

		public bool MirrorZ { get; set; }
	}

	public class IdeaLoadGroup : AbstractIdeaObject<IIdeaLoadGroup>, IIdeaLoadGroup
	{
		public IdeaLoadGroup(Identifier<IIdeaLoadGroup> identifier) : base(identifier)
		{
		}

		public LoadGroupType GroupType { get; set; }

		public Relation Relation { get; set; }

		public double GammaQ { get; set; }

		public double Dzeta { get; set; }

		public double GammaGInf { get; set; }

		public double GammaGSup { get; set; }

		public double Psi0 { get; set; }

		public double Psi1 { get; set; }

		public double Psi2 { get; set; }
	}

	public class IdeaLoadCase : AbstractIdeaObject<IIdeaLoadCase>, IIdeaLoadCase
	{
		public IdeaLoadCase(Identifier<IIdeaLoadCase> identifier) : base(identifier)
		{
		}

		public LoadCaseType LoadType { get; set; }

		public LoadCaseSubType Type { get; set; }

		public VariableType Variable { get; set; }

		public IIdeaLoadGroup LoadGroup { get; set; }

		/// <summary>
		/// The description of the load case in the program it comes from.
		/// </summary>
		public string Description { get; set; }
	}

	public class IdeaCombiItem : AbstractIdeaObject<IIdeaCombiItem>, IIdeaCombiItem
	{
		public IdeaCombiItem(Identifier<IIdeaCombiItem> identifier) : base(identifier)
		{
		}

		public IIdeaLoadCase LoadCase { get; set; }

		public double Coeff { get; set; }
	}

	public class IdeaCombiInput : AbstractIdeaObject<IIdeaCombiInput>, IIdeaCombiInput
	{
		public IdeaCombiInput(Identifier<IIdeaCombiInput> identifier) : base(identifier)
		{
		}

		public TypeOfCombiEC TypeCombiEC { get; set; }

		public TypeCalculationCombiEC TypeCalculationCombi { get; set; }

		public List<IIdeaCombiItem> CombiItems { get; set; } = new List<IIdeaCombiItem>();
	}
}
