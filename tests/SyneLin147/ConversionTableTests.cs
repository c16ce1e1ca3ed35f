using System.IO;
using SyneLin.MprlService.ConversionTable;
using Xunit;

namespace Tests.SyneLin147
{
	public class ConversionTableTests
	{
		private static string Folder()
		{
			var folder = Path.Combine(Path.GetTempPath(), "mprl-ct-" + Path.GetRandomFileName());
			Directory.CreateDirectory(folder);
			File.WriteAllText(Path.Combine(folder, "Index.txt"), "Default   steel.xml\nMissing nothing.xml\n");
			File.WriteAllText(Path.Combine(folder, "steel.xml"),
				"<MprlNameConversionTable><Rows>" +
				"<ConversionRow ExprType=\"0\" Expression=\"^S(\\d+)$\" Mask=\"S $1; Fe$1\" />" +
				"<ConversionRow ExprType=\"1\" Expression=\"IPE 100\" Mask=\"IPE100\" />" +
				"</Rows></MprlNameConversionTable>");
			return folder;
		}

		[Fact]
		public void IndexLoadsTheTablesItNamesAndTheyGiveOtherNames()
		{
			var index = MprlConversionTablesIndex.Load(Path.Combine(Folder(), "Index.txt"));

			// A table file that does not exist is skipped.
			Assert.Single(index.Index);
			string[] names = null;
			Assert.True(index.Index["Default"].TryConvertName("S235", ref names));
			Assert.Equal(new[] { "S 235", "Fe235" }, names);
			Assert.True(index.Index["Default"].TryConvertName("IPE 100", ref names));
			Assert.Equal(new[] { "IPE100" }, names);
		}

		[Fact]
		public void NameThatNoRowMatchesHasNoOtherNames()
		{
			var index = MprlConversionTablesIndex.Load(Path.Combine(Folder(), "Index.txt"));

			string[] names = null;
			Assert.False(index.Index["Default"].TryConvertName("HEA 200", ref names));
			Assert.Null(names);
			Assert.Empty(MprlConversionTablesIndex.Load(Path.Combine(Folder(), "none.txt")).Index);
		}
	}
}
