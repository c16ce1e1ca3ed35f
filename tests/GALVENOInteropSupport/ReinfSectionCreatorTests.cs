using System.Collections;
using System.Linq;
using System.Windows;
using GALVENO.Geometry2D;
using GALVENO.Services.Concrete.ReinforcedSection;
using GALVENO.StructModel.Libraries.CrossSection;
using GALVENO.StructModel.Libraries.Material;
using GALVENO.StructModel.Libraries.Material.ECEN;
using Xunit;

namespace Tests.GALVENOInteropSupport
{
	/// <summary>
	/// The reinforced section a COM caller of the calculation facade builds: a concrete rectangle
	/// and its bars put in by the facade's creator of longitudinal bars (CalculationsBase.LongReinfCreator).
	/// </summary>
	public class ReinfSectionCreatorTests
	{
		/// <summary>
		/// A section a COM caller may hand in that is not a reinforced section of the program.
		/// </summary>
		sealed class ForeignSection : IReinforcedSectionCom
		{
			public ICrossSectionCom CrossSectionCom { get; set; }
			public IList LongReinfCom => new ArrayList();
			public IList TendonLayersCom => new ArrayList();
			public IList TendonDuctLayersCom => new ArrayList();
		}

		[Fact]
		public void Rectangle_with_four_corner_bars_made_through_the_COM_creator_reads_back()
		{
			// 300 x 500 mm of concrete
			var outline = new PolyLine2D { StartPoint = new Point(0, 0) };
			outline.Segments.Add(new LineSegment2D(new Point(0.3, 0)));
			outline.Segments.Add(new LineSegment2D(new Point(0.3, 0.5)));
			outline.Segments.Add(new LineSegment2D(new Point(0, 0.5)));
			outline.Segments.Add(new LineSegment2D(new Point(0, 0)));
			var concrete = new MatConcreteEN2023 { Name = "C30/37" };
			var css = new CrossSectionGeneral();
			css.Items.Add(new CssComponent(new Region2D(outline), concrete));
			IReinforcedSectionCom section = new ReinfSection { CrossSection = css };

			var steel = new MatReinforcementECEN { Name = "B500B" };
			ILongReinfLayerCreatorCom creator = new LongReinfLayerCreator(null);
			var corners = new[] { new Point(0.05, 0.05), new Point(0.25, 0.05), new Point(0.25, 0.45), new Point(0.05, 0.45) };
			foreach (var c in corners)
				Assert.True(creator.AddNewSingleBarLayerCom(c.X, c.Y, 0.02, steel, section));

			var read = (IReinforcedSection)section;
			Assert.Same(css, read.CrossSection);
			Assert.Same(concrete, read.CrossSection.Components.Items[0].Material);
			var bars = read.LongitudinalReinforcements.ToList();
			Assert.Equal(corners.Select(c => (c.X, c.Y)), bars.Select(b => (b.Position.X, b.Position.Y)));
			Assert.All(bars, b => { Assert.Equal(0.02, b.Diameter); Assert.Same(steel, b.Material); });

			// a section that is not the program's own takes no bar
			Assert.False(creator.AddNewSingleBarLayerCom(0.1, 0.1, 0.02, steel, new ForeignSection()));
		}
	}
}
