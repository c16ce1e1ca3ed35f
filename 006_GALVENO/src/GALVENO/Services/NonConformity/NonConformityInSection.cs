using System.Collections.Generic;

namespace GALVENO.Services.NonConformity
{
	/// <summary>
	/// The non-conformities found in one section, in the order they were added.
	/// </summary>
	public class NonConformityInSection : INonConformityInSection
	{
		private readonly List<INonConformity> items = new List<INonConformity>();

		public IList<INonConformity> Items
		{
			get { return items; }
		}

		public void AddNonConformity(INonConformity nonConformity)
		{
			items.Add(nonConformity);
		}
	}
}
