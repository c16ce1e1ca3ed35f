using System.Collections.Generic;
using PrideZa.BimApi;
using PrideZa.BimApiLink.BimApi;
using PrideZa.BimApiLink.Identifiers;
using SyneLin.OpenModel;
using SyneLin.OpenModel.CrossSection;

namespace IdeaStaadProPlugin.BimApi.Library
{
	/// <summary>
	/// A section given by its shape and dimensions; IsInPrincipal: given in its principal axes
	/// (the member importer turns such an I section by 90 degrees).
	/// </summary>
	internal class CrossSectionByParameters : AbstractIdeaObject<IIdeaCrossSection>, IIdeaCrossSectionByParameters
	{
		public CrossSectionByParameters(Identifier<IIdeaCrossSection> identifier) : base(identifier)
		{
		}

		public CrossSectionType Type { get; set; }

		public bool IsInPrincipal { get; set; }

		public HashSet<Parameter> Parameters { get; set; } = new HashSet<Parameter>();

		public IIdeaMaterial Material { get; set; }
	}
}
