/*
 * Carries the outcome of a BIM import: the resulting storage, the imported items, messages, a
 * validation message and whether the import was done as CAD.
 */
using SyneLin.OpenModel.Message;
using System.Collections.Immutable;

namespace PrideZa.Store.States
{
	public class BimImportResult
	{
        public PrideZa.SMemberModel.ContainerStorageImmutable Storage { get; set; }
		public ImmutableList<SelectedItem> ImportedItems { get; set; }
		public OpenMessages Messages { get; set; }
		public string ValidateMessage { get; set; }
		public bool ImportedAsCad { get; set; }
	}
}
