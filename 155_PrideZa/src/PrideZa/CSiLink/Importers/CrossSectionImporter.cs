using System.Collections.Generic;
using CSiAPIv1;
using PrideZa.BimApi;
using PrideZa.BimApiLink.BimApi;
using PrideZa.CSiLink.Utils;
using PrideZa.Diagnostics;
using SyneLin.OpenModel;
using SyneLin.OpenModel.CrossSection;

namespace PrideZa.CSiLink.Importers
{
	/// <summary>
	/// A frame section of the program by its name: I, rectangle and pipe by their dimensions (m),
	/// the others by name; each with its material.
	/// </summary>
	internal class CrossSectionImporter : BaseImporter<IIdeaCrossSection>
	{
		private static readonly IIdeaLogger ideaLogger = IdeaDiagnostics.GetLogger("csiplugin.importers.crosssectionimporter");

		public CrossSectionImporter(cSapModel model, UnitConverter unitConverter) : base(model, unitConverter)
		{
		}

		public override IIdeaCrossSection Create(string id)
		{
			eFramePropType type = default;
			string material = string.Empty;
			Model.PropFrame.GetTypeOAPI(id, ref type);
			Model.PropFrame.GetMaterial(id, ref material);
			double length = _converter.UC(UnitConverter.eUC.length);
			var shape = new CrossSectionParameter();
			string fileName = string.Empty, notes = string.Empty, guid = string.Empty;
			int color = 0;
			double t3 = 0, t2 = 0, tf = 0, tw = 0, t2b = 0, tfb = 0;
			bool byParameters = true;
			switch (type)
			{
				case eFramePropType.I:
					Model.PropFrame.GetISection(id, ref fileName, ref material, ref t3, ref t2, ref tf, ref tw, ref t2b, ref tfb, ref color, ref notes, ref guid);
					CrossSectionFactory.FillShapeI(shape, t3 * length, t2 * length, t2b * length, tf * length, tfb * length, tw * length);
					break;
				case eFramePropType.Rectangular:
					Model.PropFrame.GetRectangle(id, ref fileName, ref material, ref t3, ref t2, ref color, ref notes, ref guid);
					CrossSectionFactory.FillRectangle(shape, t2 * length, t3 * length);
					break;
				case eFramePropType.Pipe:
					Model.PropFrame.GetPipe(id, ref fileName, ref material, ref t3, ref tw, ref color, ref notes, ref guid);
					CrossSectionFactory.FillOHollow(shape, t3 * length / 2, tw * length);
					break;
				default:
					byParameters = false;
					break;
			}
			IIdeaMaterial ideaMaterial = string.IsNullOrEmpty(material) ? null : Get<IIdeaMaterial>(material);
			ideaLogger.LogDebug($"Creating cross-section '{id}' of type {type}");
			if (!byParameters)
			{
				return new IdeaCrossSectionByName(id) { Name = id, Material = ideaMaterial };
			}
			return new IdeaCrossSectionByParameters(id)
			{
				Name = id,
				Material = ideaMaterial,
				Type = shape.CrossSectionType,
				Parameters = new HashSet<Parameter>(shape.Parameters),
			};
		}
	}
}
