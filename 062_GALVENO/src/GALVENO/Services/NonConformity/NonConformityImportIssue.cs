using System;
using System.Collections.Generic;

namespace GALVENO.Services.NonConformity
{
	/// <summary>
	/// Base of the issues raised on import; collects the names of the items concerned. A derived
	/// issue gives its text and the Guid of its type.
	/// </summary>
	public abstract class NonConformityImportIssue : INonConformityImportIssue
	{
		private readonly List<string> itemNames = new List<string>();

		public NonConformitySeverity Severity { get; set; }

		public abstract string Description { get; }

		public IList<string> ItemNames
		{
			get { return itemNames; }
		}

		public void AddItemName(string name)
		{
			itemNames.Add(name);
		}

		/// <summary>Identity of the issue type.</summary>
		protected abstract Guid GetMyGuid();
	}
}
