using CI.Extension;
using GALVENO.StructModel.Structure;
using System;
using System.Collections.Generic;
using System.Globalization;

namespace AnalysisModel
{
	/// <summary>
	/// Element list.
	/// </summary>
	public class ElementsList : BaseList, IElementsList
	{
		/// <summary>
		/// Initializes a new instance of the <see cref="ElementsList"/> class.
		/// </summary>
		public ElementsList()
		{
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="ElementsList"/> class.
		/// </summary>
		/// <param name="src">The source.</param>
		public ElementsList(IElementsList src)
		{
			// Copies the ID and the contents of the source lists, so later additions to either
			// object leave the other unchanged.
			ID = src.ID;
			Items.AddRange(src.Items);
			IdentList.AddRange(src.IdentList);
		}

		/// <returns>A <see cref="System.String" /> that represents this instance.</returns>
		public override string ToString()
		{
			// A fixed ELIST header with the list ID, followed by whatever GetStringList produces
			// for the items.
			return String.Format(CultureInfo.InvariantCulture, "{0,-8}{1,-8}", "ELIST", ID) +
				   GetStringList();
		}
	}
}
