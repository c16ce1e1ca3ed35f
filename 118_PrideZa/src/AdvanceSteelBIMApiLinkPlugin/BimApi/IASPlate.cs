/*
 * Extends IIdeaPlate with plate numbers, a material number and a settable Name.
 */
using PrideZa.BimApi;

namespace PrideZa.AdvanceSteelBIMApiLinkPlugin.BimApi
{
	internal interface IASPlate : IIdeaPlate
	{
		string MaterialNo { get; set; }
		string No { get; }
		string OriginNo { get; set; }
		new string Name { get; set; }
	}
}
