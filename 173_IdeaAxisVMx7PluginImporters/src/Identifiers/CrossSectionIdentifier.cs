using PrideZa.BimApi;
using PrideZa.BimApiLink.Identifiers;

namespace IdeaAxisVMx7Plugin.Identifiers
{
	/// <summary>
	/// A cross-section as a member uses it: the host's cross-section and the material it is made of
	/// (unique ids in the host model). The same section in two materials is two cross-sections.
	/// </summary>
	public class CrossSectionIdentifier : Identifier<IIdeaCrossSection>
	{
		public CrossSectionIdentifier(int crossSectionId, int materialId)
		{
			CrossSectionId = crossSectionId;
			MaterialId = materialId;
		}

		public int CrossSectionId { get; }

		public int MaterialId { get; }

		public override object GetId() => (CrossSectionId, MaterialId);

		public override string GetStringId() => $"{CrossSectionId}-{MaterialId}";
	}
}
