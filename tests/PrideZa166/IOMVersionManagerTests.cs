using System;
using System.IO;
using PrideZa.IOM.VersionManager;
using SyneLin.OpenModel;
using SyneLin.OpenModel.Model;
using Tests.SyneLinOpenModel;
using Xunit;

namespace Tests.PrideZa166
{
	public class IOMVersionManagerTests
	{
		private static readonly string OldModelFile = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "PrideZa166", "Data", "OpenModel_1_0.xml");

		[Fact]
		public void UpgradeTakesAVersion10ModelToTheCurrentForm()
		{
			string xml;
			using (var stream = File.OpenRead(OldModelFile))
			{
				xml = new IOMVersionManager().UpgradeModel(stream);
			}

			var model = OpenModel.LoadFromString(xml);
			Assert.Equal(OpenModel.CurrentVersion, model.Version);
			Assert.Equal(new[] { "CrossSectionParameter", "CrossSectionParameter" }, new[] { model.Element1D[1].CrossSectionBegin.TypeName, model.Element1D[1].CrossSectionEnd.TypeName });
			Assert.Equal(new[] { Member1DType.Column, Member1DType.Beam }, new[] { model.Member1D[0].Member1DType, model.Member1D[1].Member1DType });
			Assert.Equal("IPE200", model.CrossSection[0].Name);
		}

		[Fact]
		public void DowngradeWritesTheOlderNamesAndUpgradeBringsTheModelBack()
		{
			var manager = new IOMVersionManager();
			var model = OpenModelXmlTests.TwoMemberModel();
			string current = model.SaveToXmlString();

			string v11 = manager.DowngradeModel(current, new Version(1, 1));
			Assert.Contains("Version=\"1.1\"", v11);
			Assert.Contains("<CrossSectionBegin>", v11);
			Assert.Contains("<Type>Column</Type>", v11);

			string v10 = manager.DowngradeModel(v11, new Version(1, 0));
			Assert.Contains("<StartCrossSection>", v10);
			Assert.DoesNotContain("<CrossSectionEnd>", v10);

			Assert.Equal(current, OpenModel.LoadFromString(manager.UpgradeModel(v10)).SaveToXmlString());
		}

		[Fact]
		public void DowngradeToAVersionThatNeverExistedIsRefused()
		{
			Assert.Throws<ArgumentException>(() => new IOMVersionManager().DowngradeModel(OpenModelXmlTests.TwoMemberModel().SaveToXmlString(), new Version(1, 5)));
		}
	}
}
