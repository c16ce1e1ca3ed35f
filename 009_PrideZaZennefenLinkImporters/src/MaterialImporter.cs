/*
 * Reads a material by id from the connected model and returns it as a named material whose type is
 * reduced to steel or concrete.
 */
using Zennefen.WS.Rstab9.Model;
using SyneLin.OpenModel.Loading;
using PrideZa.BimApi;
using PrideZa.Plugin;
using PrideZa.ZennefenLink.Api;
using PrideZa.ZennefenLink.Identifiers;

namespace PrideZa.ZennefenLink.Importers
{
	/// <summary>
	/// Imports materials from Zennefen.
	/// </summary>
	internal class MaterialImporter : BaseImporter<IIdeaMaterial>
	{
		public MaterialImporter(ApiConnector connector, IProgressMessaging messaging)
			: base(connector, messaging)
		{
		}

		public override IIdeaMaterial Create(int id)
		{
			var Material = Model.get_material( id );

			// A blank or whitespace name falls back to the material type's enum name plus its
			// number, so a STEEL material numbered 5 becomes "STEEL 5".
			var material = new PrideZa.BimApiLink.BimApi.IdeaMaterialByName(id)
			{
				Name          = string.IsNullOrWhiteSpace(Material.name) ? Material.material_type.ToString() + " " + Material.no.ToString() : Material.name,
				MaterialType  = ConvertMaterialType(Material.material_type),
			};

			return material;
		}

		private static MaterialType ConvertMaterialType(material_material_type materialType)
		{
			// Only STEEL maps to Steel, and every other material type becomes Concrete.
			if (materialType == material_material_type.STEEL)
				return MaterialType.Steel;
			else
				return MaterialType.Concrete;
		}
	}
}
