using GALVENO.StructModel.Libraries.CrossSection;
using PrideZa.PropertyGrid.Toolkit.Services;
using Xunit;

namespace Tests.PrideZaPropertyGridToolkit
{
	/// <summary>
	/// 111's names of the section types, as 015's cross-section panel shows them in its type row.
	/// </summary>
	public class CrossSectionTypeTranslatorTests
	{
		[Fact]
		public void Unlisted_type_reads_empty_listed_type_reads_the_service_table()
		{
			// A type the table does not list shows an empty name, not the Unknown one.
			Assert.Equal(string.Empty, CrossSectionTypeTranslator.Convert(CrossSectionType.RolledIPar));
			// The welded types share one name of the library service's table, which has no text of
			// it in the first commit: it reads as null (no missing-resource exception).
			Assert.Null(CrossSectionTypeTranslator.Convert(CrossSectionType.Welded3));
		}
	}
}
