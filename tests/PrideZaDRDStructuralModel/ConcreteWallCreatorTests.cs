using System.Linq;
using DRDModeler.Data;
using GALVENO.Services.Setup;
using PrideZa.DRDStructuralModel;
using SyneLin.DRDesign;
using SyneLin.DRDesign.Data;
using SyneLin.GeometricItems;
using SyneLin.WsBase;
using SyneLin.WsLib;
using SyneLin.WsLibCssService;
using Unity;
using Xunit;

namespace Tests.PrideZaDRDStructuralModel
{
	// SharedAppData.Container is the application's one container: the classes that use it run one at a time.
	[Collection("SharedAppData")]
	public class ConcreteWallCreatorTests
	{
		public ConcreteWallCreatorTests()
		{
			// The host sets the application's container at start.
			if (SharedAppData.Container == null)
				SharedAppData.Container = new UnityContainer();
		}

		[Fact]
		public void Wall_becomes_a_region_design_document_with_its_wall_and_opening()
		{
			MainDataContract doc = new ConcreteWallCreator().Create(WallModel.Input(NationalAnnexCode.DK_N), WallModel.Wall(42));

			Assert.Equal(CodeType.STD_EUROCODE, doc.ProjectData.Code);
			Assert.Equal(AnnexType.DanishAnnex, doc.ProjectData.AnnexCode);

			// The element with no area is skipped; the item is keyed by the id of its last geometry.
			var item = Assert.Single(doc.Items);
			Assert.Equal(2, item.Key);
			Assert.Equal("Wall A", item.Value.Header.Name);
			Assert.Equal(1, item.Value.MemberDataId);
			Assert.True(doc.MemberData.ContainsKey(1));

			GeomData wallGeom = item.Value.Geometry[1];
			Assert.Equal("W1", wallGeom.Name);
			Assert.Equal(DRDesignCmdTypes.CreateWallCommandGuid, wallGeom.CommandId);
			Assert.Equal(1, SyneLin.Common.DataSerializer<IntParam>.ReadBIN(wallGeom.Data.AddData).Value);
			var wall = wallGeom.Data.ReadObject<WallData>(1);
			Assert.Equal(1, wall.OperationId);
			Assert.Equal(0.2, wall.Thickness);
			Assert.Equal("#1", wall.MaterialName);
			// the 4 x 3 m outline in the wall's plane: start point and four sides
			Assert.Equal(5, wall.GeneralShape.Segments.Count);

			GeomData openingGeom = item.Value.Geometry[2];
			Assert.Equal("O2", openingGeom.Name);
			var opening = openingGeom.Data.ReadObject<OpeningData>(1);
			Assert.Equal(2, opening.OperationId);
			Assert.Equal("WallByOperationId(1)", opening.MasterComponentPath);

			var material = doc.DRDMaterialData[1];
			Assert.Equal("C1", material.Name);
			Assert.Equal(new[] { 1 }, material.MaterialId);
		}

		[Fact]
		public void Annex_codes_map_to_the_engines_annexes()
		{
			Assert.Equal(AnnexType.StandardRecommandation, CreatorTools.GetAnnexType(NationalAnnexCode.Standart));
			Assert.Equal(AnnexType.UKAnnex, CreatorTools.GetAnnexType(NationalAnnexCode.GB));
			// an annex the engine does not know
			Assert.Equal(AnnexType.None, CreatorTools.GetAnnexType(NationalAnnexCode.Czech));
		}
	}
}
