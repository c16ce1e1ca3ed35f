using System.Collections.Generic;
using SyneLin.OpenModel;

namespace StructuralModelTools.Creator
{
	/// <summary>
	/// Makes the items of an open model from the structural model; the conversion table keeps the
	/// open model item made for each item converted.
	/// </summary>
	public class OpenModelCreator
	{
		public OpenModelCreator(OpenModel openModel)
		{
			OpenModel = openModel;
		}

		/// <summary>The open model the items are made in.</summary>
		public OpenModel OpenModel { get; }

		/// <summary>The open model item made for each item converted; null before ConvTable.</summary>
		public Dictionary<object, OpenElementId> ConversionTable { get; private set; }

		/// <summary>Starts a new, empty conversion table.</summary>
		public void ConvTable()
		{
			ConversionTable = new Dictionary<object, OpenElementId>();
		}
	}
}
