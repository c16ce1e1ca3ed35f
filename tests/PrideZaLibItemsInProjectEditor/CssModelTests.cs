using System;
using PrideZa.CssDialogService.Models;
using PrideZa.LibItemsInProjectEditor;
using PrideZa.LibItemsInProjectEditor.Models;
using PrideZa.LibItemsInProjectEditor.ViewModels;
using PrideZa.UserMprl.CssData;
using PrideZa.UserMprl.Models;
using SyneLin.WsLibCssService;
using Xunit;

namespace Tests.PrideZaLibItemsInProjectEditor
{
	public class CssModelTests
	{
		private static readonly ShapeSteelChannel Channel = new(0.1, 0.2, 0.006, 0.01, 0, 0, 0, false);

		[Fact]
		public void LibrarySectionPutInAProjectKeepsItsNameUntilTheUserNamesIt()
		{
			var library = new CssRefNamed(new CssRef.Mprl(Guid.NewGuid(), "UPE200"));
			var model = new CssModel<ShapeSteelChannel> { Shape = Channel, Materials = new MaterialMprlData[1] };
			string defaultName = model.Name;

			model.Parent = library;
			Assert.Equal("UPE200", model.Name);
			model.UserName = "UPE200";          // the inherited name is not stored
			Assert.Null(model.UserName);
			model.UserName = "My channel";
			Assert.Equal("My channel", model.Name);
			model.UserName = "";                // cleared: back to the library's name
			Assert.Equal("UPE200", model.Name);
			model.Parent = null;
			Assert.Equal(defaultName, model.Name);
		}

		[Fact]
		public void ComposedSectionIsNamedAfterItsComponentAndMaterialsAreShared()
		{
			var pair = new ShapeSteelPairUo(Channel, 0.01);
			var model = new ComposedCssModel<ShapeSteelPairUo, ShapeSteelChannel>
			{
				Shape = pair, Component = null, Materials = new[] { new MaterialMprlData { Id = 3 }, new MaterialMprlData { Id = 3 } },
			};
			Assert.EndsWith("(" + Channel.GetDefaultName(new CssStringFormatter(new SyneLin.Common.UnitData { Type = SyneLin.Common.TypeUnit.Length }.Koef, 1)) + ")", model.Name);
			model.Component = new CssRefNamed(new CssRef.Mprl(Guid.NewGuid(), "UPE200"));
			Assert.EndsWith("(UPE200)", model.Name);

			model.ConsolidateMaterials();
			Assert.Same(model.Materials[0], model.Materials[1]);
		}

		[Fact]
		public void SelectorOffersGeneralSectionsOnlyWhenTheFilterAllowsThem()
		{
			var concrete = new CssSelectorDialogViewModel(CssSelectorDialogFilter.Concrete);
			Guid selected = Guid.Empty;
			concrete.ShapeSelected += id => selected = id;
			Assert.False(concrete.SelectCommand.CanExecute(ShapeSteelGcss.Id));
			Assert.False(concrete.SelectCommand.CanExecute(CssDialogData.GeneralConcreteCss));
			concrete.SelectCommand.Execute(ShapeConcreteRectangle.Id);
			Assert.Equal(ShapeConcreteRectangle.Id, selected);
			Assert.True(new CssSelectorDialogViewModel(CssSelectorDialogFilter.Steel).SelectCommand.CanExecute(ShapeSteelGcss.Id));
		}
	}
}
