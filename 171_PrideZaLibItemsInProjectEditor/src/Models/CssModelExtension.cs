/*
 * Adds a helper that makes repeated material ids in a CSS model share one instance.
 */
using PrideZa.CssDialogService.Models;
using PrideZa.UserMprl.CssData;

namespace PrideZa.LibItemsInProjectEditor.Models
{
	public static class CssModelExtension
	{
		/// <summary>
		/// Makes materials consolidated - same instance for same id
		/// </summary>
		public static void ConsolidateMaterials(this ICssModel model)
		{
			for (int i = 0; i < model.Materials.Length; i++)
			{
				for (int j = i + 1; j < model.Materials.Length; j++)
				{
					if (model.Materials[i].Id == model.Materials[j].Id)
					{
						// Later duplicates take the first occurrence: ids [A, B, A] leave index 2
						// pointing at index 0's object.
						model.Materials[j] = model.Materials[i];
					}
				}
			}
		}
	}
}
