using System;
using System.Collections.Generic;
using System.Linq;
using IdeaStaadProPlugin.BimApi;
using IdeaStaadProPlugin.BimApi.Library;
using IdeaStaadProPlugin.Utilities;
using PrideZa.BimApi;
using PrideZa.BimApiLink.BimApi;
using PrideZa.BimApiLink.Identifiers;
using PrideZa.BimApiLink.Importers;
using SyneLin.OpenModel.CrossSection;
using SyneLin.OpenModel.Loading;

namespace IdeaStaadProPlugin.Importers
{
	internal class NodeImporter : IntIdentifierImporter<IIdeaNode>
	{
		private readonly IImportContext context;
		private readonly dynamic openStaad;

		public NodeImporter(IImportContext context, dynamic openStaad)
		{
			this.context = context;
			this.openStaad = openStaad;
		}

		public override IIdeaNode Create(int id)
		{
			object x = 0.0, y = 0.0, z = 0.0;
			if (!(bool)openStaad.Geometry.GetNodeCoordinates(id, ref x, ref y, ref z))
			{
				throw new InvalidOperationException($"Node {id} is not in the STAAD model.");
			}
			return new IdeaNode(id)
			{
				Name = id.ToString(),
				Vector = CoordinatesHelper.GetCoordinates(context, (double)x, (double)y, (double)z),
			};
		}
	}

	/// <summary>
	/// A section property with the member's material: a prismatic rectangle by its width and
	/// depth, a table section by its name.
	/// </summary>
	internal class CrossSectionImporter : AbstractImporter<IIdeaCrossSection>
	{
		private readonly IImportContext context;
		private readonly dynamic openStaad;

		public CrossSectionImporter(IImportContext context, dynamic openStaad)
		{
			this.context = context;
			this.openStaad = openStaad;
		}

		public override IIdeaCrossSection Create(Identifier<IIdeaCrossSection> identifier)
		{
			if (!(identifier is CrossSectionIdentifier id))
			{
				throw new ArgumentException("Parameter must be of type CrossSectionIdentifier.", nameof(identifier));
			}
			object name = null;
			openStaad.Property.GetSectionPropertyName(id.PropertyNo, ref name);
			IIdeaMaterial material = Get<IIdeaMaterial>(id.MaterialName);
			if ((int)openStaad.Property.GetSectionPropertyType(id.PropertyNo) == 1)
			{
				object width = 0.0, depth = 0.0;
				openStaad.Property.GetSectionPropertyValues(id.PropertyNo, ref width, ref depth);
				var shape = new CrossSectionParameter();
				CrossSectionFactory.FillRectangle(shape, (double)width * context.LengthFactor, (double)depth * context.LengthFactor);
				return new CrossSectionByParameters(identifier)
				{
					Name = (string)name,
					Material = material,
					Type = shape.CrossSectionType,
					Parameters = new HashSet<SyneLin.OpenModel.Parameter>(shape.Parameters),
				};
			}
			return new IdeaCrossSectionByName(identifier) { Name = (string)name, Material = material };
		}
	}

	/// <summary>
	/// A material by its STAAD name (read from the library by name): concrete when named so, else steel.
	/// </summary>
	internal class MaterialImporter : StringIdentifierImporter<IIdeaMaterial>
	{
		public override IIdeaMaterial Create(string id)
		{
			return new IdeaMaterialByName(id)
			{
				Name = id,
				MaterialType = id.IndexOf("CONCRETE", StringComparison.OrdinalIgnoreCase) >= 0 ? MaterialType.Concrete : MaterialType.Steel,
			};
		}
	}

	/// <summary>
	/// A primary load case, in the load group of its load type.
	/// </summary>
	internal class LoadCaseImporter : IntIdentifierImporter<IIdeaLoadCase>
	{
		private readonly dynamic openStaad;

		public LoadCaseImporter(dynamic openStaad)
		{
			this.openStaad = openStaad;
		}

		public override IIdeaLoadCase Create(int id)
		{
			int type = (int)openStaad.Load.GetLoadType(id);
			return new IdeaLoadCase(id)
			{
				Name = (string)openStaad.Load.GetLoadCaseTitle(id),
				LoadType = LoadGroupImporter.IsPermanent(type) ? LoadCaseType.Permanent : LoadCaseType.Variable,
				Type = type == 0 ? LoadCaseSubType.PERMANENT : type == 3 ? LoadCaseSubType.WIND : type == 5 ? LoadCaseSubType.SNOW : LoadCaseSubType.OTHER,
				Variable = VariableType.VARIABLE,
				LoadGroup = Get<IIdeaLoadGroup>(type),
			};
		}
	}

	/// <summary>
	/// A load group for each load type (STAAD has none), with the fixed partial factors the other
	/// links give the groups they make.
	/// </summary>
	internal class LoadGroupImporter : IntIdentifierImporter<IIdeaLoadGroup>
	{
		private static readonly string[] names = { "Dead", "Live", "Roof live", "Wind", "Seismic", "Snow" };

		public static bool IsPermanent(int loadType) => loadType == 0;

		public override IIdeaLoadGroup Create(int id)
		{
			return new IdeaLoadGroup(id)
			{
				Name = id >= 0 && id < names.Length ? names[id] : "Other",
				GroupType = IsPermanent(id) ? LoadGroupType.PERMANENT : id == 4 ? LoadGroupType.SEISMICFIRE : LoadGroupType.VARIABLE,
				Relation = IsPermanent(id) ? Relation.Standard : Relation.EXCLUSIVE,
				GammaQ = 1.5,
				GammaGInf = 1,
				GammaGSup = 1.35,
			};
		}
	}

	internal class LoadCombinationImporter : IntIdentifierImporter<IIdeaCombiInput>
	{
		private readonly dynamic openStaad;

		public LoadCombinationImporter(dynamic openStaad)
		{
			this.openStaad = openStaad;
		}

		public override IIdeaCombiInput Create(int id)
		{
			object cases = null, factors = null;
			openStaad.Load.GetLoadAndFactorForCombination(id, ref cases, ref factors);
			int[] loadCases = (int[])cases;
			double[] coefficients = (double[])factors;
			return new IdeaCombiInput(id)
			{
				Name = (string)openStaad.Load.GetLoadCaseTitle(id),
				TypeCombiEC = TypeOfCombiEC.NoEC,
				TypeCalculationCombi = TypeCalculationCombiEC.LinearCombination,
				CombiItems = loadCases.Select((c, i) => (IIdeaCombiItem)new IdeaCombiItem(id + ":" + c)
				{
					Coeff = coefficients[i],
					LoadCase = Get<IIdeaLoadCase>(c),
				}).ToList(),
			};
		}
	}
}
