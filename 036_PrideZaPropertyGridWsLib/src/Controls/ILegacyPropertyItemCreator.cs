using SyneLin.Controls.PropertyGrid;
using SyneLin.WsLib;
using System;

namespace PrideZa.PropertyGrid.WsLib.Controls
{
	/// <summary>
	/// Interface for custom creators of the <see cref="IPropertyGridItem"/>
	/// </summary>
	public interface ILegacyPropertyItemCreator
	{
		/// <summary>
		/// Create <see cref="IPropertyGridItem"/> from the parameters
		/// </summary>
		/// <param name="item">Meta-data</param>
		/// <param name="data">The main data</param>
		/// <param name="filter">Filter for selection of data</param>
		/// <param name="action">Apply action</param>
		/// <returns>The property grid item</returns>
		IPropertyGridItem CreatePropertyItem(DefineRec item, DataRec data, DataRec filter, Action<DataRec> action);
	}
}
