/*
 * Exposes geometry definitions as rows of items and tracks the one the user has selected. The
 * first item of the first row is preselected when the object is constructed.
 */
using System.Collections.Generic;
using System.Linq;
using PrideZa.Mvvm.Vm;

namespace PrideZa.Connections.PresentationLogic.ViewModels.Wizard
{
	public class GeometryDefinitionsViewModel : BindableBase, IGeometryDefinitionsViewModel
	{
		/// <summary>
		/// The outer sequence holds the rows, and each inner sequence holds the definitions in one
		/// row.
		/// </summary>
		private readonly IEnumerable<IEnumerable<IGeometryDefinitionViewModel>> rows;

		private IGeometryDefinitionViewModel selectedGeometryDefinition;

		public IEnumerable<IEnumerable<IGeometryDefinitionViewModel>> Rows => rows;

		public IGeometryDefinitionViewModel SelectedGeometryDefinition
		{
			get
			{
				return selectedGeometryDefinition;
			}
			set
			{
				SetProperty(ref selectedGeometryDefinition, value, "SelectedGeometryDefinition");
			}
		}

		public GeometryDefinitionsViewModel(IEnumerable<IEnumerable<IGeometryDefinitionViewModel>> rows)
		{
			this.rows = rows;
			// The selection is null if there are no rows or the first row is empty, even when
			// later rows have items.
			SelectedGeometryDefinition = Rows.FirstOrDefault()?.FirstOrDefault();
		}
	}
}
