using System;
using System.IO;
using System.Linq;
using System.Xml;
using System.Xml.Linq;
using Lorvara.TSDCellbeam;
using Lorvara.TSDCellbeam.Model;
using Xunit;

namespace Tests.Lorvara
{
	public class CellbeamFileTests : IDisposable
	{
		private readonly string file = Path.Combine(Path.GetTempPath(), "Cellbeam" + Guid.NewGuid().ToString("N") + ".sdbx");

		public void Dispose()
		{
			File.Delete(file);
		}

		private static WBeamProject Project()
		{
			var project = new WBeamProject { Name = "Office block", JobNo = "J-17" };
			var model = new WBeamModel { Name = "B1" };
			model.BeamData.Span = 9.0;
			model.BeamData.AutomationOptions.Type = LorvaraAutomateType.AutomateUSFB;
			model.BeamData.AutomationOptions.Clearance = 0.05;
			model.BeamData.StudArrangement.ZoneLengths = new[] { 3.0, 3.0, 3.0 };
			model.BeamData.StudArrangement.Spacings = new[] { 0.3, 0.6, 0.3 };
			model.BeamData.StudArrangement.NumberInTroughOrGroup = new[] { 1.0, 1.0, 1.0 };
			model.BeamData.GeometryProfile.WebOpenings.Add(new WBeamWebOpening { Type = LorvaraCellBeamWebOpeningType.Circular, Diameter = 0.4, DistanceFromLeft = 1.2 });
			model.SlabDetails.SlabType = LorvaraSlabType.Decking;
			model.SlabDetails.Depth = 0.13;
			model.SlabDetails.Name = "Deck 60";
			project.ModelCollection.Add(model);
			return project;
		}

		[Fact]
		public void CellbeamFileIsReadChangedAndWrittenBack()
		{
			var serializer = new LorvaraCellbeamFileSerializer();
			serializer.Save(Project(), file);
			Assert.Throws<XmlException>(() => XElement.Load(file));

			WBeamProject read = serializer.Load(file);
			Assert.Equal("Office block", read.Name);
			var model = (WBeamModel)read.ModelCollection[0];
			Assert.Equal(9.0, model.BeamData.Span);
			Assert.Equal(0.05, model.BeamData.AutomationOptions.Clearance);
			Assert.Equal(LorvaraSlabType.Decking, model.SlabDetails.SlabType);
			Assert.Equal("Deck 60", model.SlabDetails.Name);
			var opening = (WBeamWebOpening)model.BeamData.GeometryProfile.WebOpenings[0];
			Assert.Equal(LorvaraCellBeamWebOpeningType.Circular, opening.Type);
			Assert.Equal(0.4, opening.Diameter);
			Assert.Equal(new[] { 0.3, 0.6, 0.3 }, model.BeamData.StudArrangement.Spacings);
			Assert.Equal(LorvaraLoadSource.EndMomentDead, model.BeamData.LeftEndMomentDead.LoadSource);

			model.BeamData.Span = 12.5;
			model.SlabDetails.SlabType = LorvaraSlabType.NoSlab;
			serializer.Save(read, file);

			var again = (WBeamModel)serializer.Load(file).ModelCollection[0];
			Assert.Equal(12.5, again.BeamData.Span);
			Assert.Equal(LorvaraSlabType.NoSlab, again.SlabDetails.SlabType);
			Assert.Null(again.SlabDetails.Name);
		}

		[Fact]
		public void PlainFileKeepsEnumNamesAndHandles()
		{
			var serializer = new LorvaraCellbeamFileSerializer();
			using (var stream = new MemoryStream())
			{
				serializer.Save(Project(), stream, false);
				XElement root = serializer.LoadAsXElement(stream, false);
				Assert.Equal("DalrezoCellProject", root.Name.LocalName);
				XElement model = root.Element("ModelCollection").Element("Model");
				Assert.Equal("1003", model.Attribute("handle").Value);
				XElement slab = model.Element("SlabDetails");
				Assert.Equal("1004", slab.Attribute("handle").Value);
				XElement loadType = model.Descendants("LeftEndMomentDead").Single().Element("LoadType");
				Assert.Equal("Moment", loadType.Value);
				Assert.Equal("1", loadType.Attribute("EnumId").Value);
			}
		}

		[Fact]
		public void AutomateOptionsWithoutTypeAreRefused()
		{
			var project = new WBeamProject();
			project.ModelCollection.Add(new WBeamModel());
			Assert.Throws<LorvaraTSDCellbeamException>(() => new LorvaraCellbeamFileSerializer().Save(project));
		}
	}
}
