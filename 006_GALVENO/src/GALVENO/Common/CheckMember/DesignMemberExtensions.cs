/*
 * Works out a design member's material kind from the first 1D member's cross-section by
 * OR-combining each component's material flag. With no such member or no components, it returns
 * Nothing.
 */
using GALVENO.StructModel.Libraries.CrossSection;
using GALVENO.StructModel.Libraries.Material;
using SyneLin.WsLibCssService;
using System.Linq;

namespace GALVENO.Common.CheckMember
{
	public static class DesignMemberExtensions
	{
		public static SyneLin.WsLibCssService.MaterialType GetMaterialType(this IDesignMember designMember)
		{
			var member = designMember.Members.OfType<GALVENO.StructModel.Structure.IMember1D>().FirstOrDefault();

			// The Count > 0 guard is required because Aggregate without a seed throws on an empty
			// sequence.
			if (member?.CrossSection is ICrossSection cs && cs.Components?.Items?.Count > 0)
			{
				// For example, a section with one steel and one concrete component yields Steel |
				// Concrete.
				return cs.Components.Items
					.Select(i => i.Material.GetMaterialType())
					.Aggregate((x, y) => x | y);
			}

			return SyneLin.WsLibCssService.MaterialType.Nothing;
		}
	}
}
