using System.Collections.Generic;
using System.Runtime.InteropServices;
using GALVENO.DataModel;

namespace SyneLin.Services.Concrete.ServiceOne
{
	/// <summary>
	/// Member attribute for deflection check.
	/// </summary>
	[Guid("0C024BC5-7A93-4863-A0BB-0DA6BB93DC52")]
	public class DeflectionsAttribute : PersistentBase, IDeflectionsAttribute
	{
		/// <summary>
		/// The list is stored by reference and never copied. Changes made by the caller after
		/// assignment are visible here, and it stays null until set.
		/// </summary>
		private List<int> selectedCombinations;

		/// <summary>
		/// Gets or sets selected combinations for deflection calculation.
		/// </summary>
		public List<int> SelectedCombinations
		{
			get => selectedCombinations;
			set => selectedCombinations = value;
		}
	}
}
