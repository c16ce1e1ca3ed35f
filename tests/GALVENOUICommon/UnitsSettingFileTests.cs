using System.IO;
using System.Linq;
using GALVENO.Common.UnitConverters;
using GALVENO.Units;
using GALVENO.Units.WPF.Controls;
using Xunit;

namespace Tests.GALVENOUICommon
{
	/// <summary>The units setting file the settings dialog exports and imports (UnitsSettingFileDialog).</summary>
	public class UnitsSettingFileTests
	{
		[Fact]
		public void ExportedUnitsAreImportedBack()
		{
			var path = Path.Combine(Path.GetTempPath(), "w19-units-" + System.Guid.NewGuid() + ".xml");
			var exported = new UnitsSetting();
			exported.Setting.Add(new UnitSettingItem { Key = UnitsEnum.Length, Sign = "mm", Decimals = 1, Format = UnitFormat.Fixed });
			exported.Setting.Add(new UnitSettingItem { Key = UnitsEnum.Force, Sign = "kN", Decimals = 2, Format = UnitFormat.Decimal });
			exported.ExportTo(path);

			var imported = new UnitsSetting();
			Assert.True(imported.ImportFrom(path));
			File.Delete(path);

			Assert.Equal(2, imported.Setting.Count);
			Assert.True(imported.Setting.Zip(exported.Setting, (a, b) => a.Equals(b)).All(same => same));
			Assert.Equal("kN", imported.Setting.Find(e => e.Key == UnitsEnum.Force).Sign);
		}

		[Fact]
		public void AFileOfAnotherKindIsRefusedAndTheUnitsStay()
		{
			var path = Path.Combine(Path.GetTempPath(), "w19-other-" + System.Guid.NewGuid() + ".xml");
			File.WriteAllText(path, "<Project><ItemGroup /></Project>");
			var setting = new UnitsSetting();
			setting.Setting.Add(new UnitSettingItem { Key = UnitsEnum.Stress, Sign = "MPa" });

			Assert.False(setting.ImportFrom(path));
			File.Delete(path);
			Assert.Equal("MPa", setting.Setting.Single().Sign);
		}
	}
}
