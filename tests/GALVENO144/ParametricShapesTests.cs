using GALVENO.Geometry2D;
using GALVENO.StructModel.Libraries.Material.ECEN;
using Xunit;

namespace Tests.GALVENO144
{
	public class ParametricShapesTests
	{
		[Fact]
		public void TSectionAreaAndCentroidByHand()
		{
			// Flange 0.6 x 0.15 on a wall 0.2 x 0.45: A = 0.09 + 0.09 = 0.18, centroid
			// (0.09 * 0.525 + 0.09 * 0.225) / 0.18 = 0.375 above the bottom; the shape is moved so
			// that it lies at the origin.
			var t = new ShapeT(0.6, 0.6, 0.15, 0.2);
			var chars = new Region2DCharacteristics().Calculate(t);
			Assert.Equal(0.18, chars.A, 9);
			Assert.Equal(0, chars.Cgx, 9);
			Assert.Equal(0, chars.Cgy, 9);
			Assert.Equal(-0.375, t.Outline.Bounds.Top, 9);
			Assert.Equal(0.225, t.Outline.Bounds.Bottom, 9);

			// A flange haunch of 0.05 adds two triangles 0.2 x 0.05 under the flange.
			Assert.Equal(0.19, new Region2DCharacteristics().Calculate(new ShapeT1(0.6, 0.6, 0.15, 0.2, 0.05)).A, 9);
		}

		[Fact]
		public void HollowOctagonWallOfGivenThickness()
		{
			// 0.6 x 0.6 with corners cut 0.2: 0.36 - 4 * 0.02 = 0.28; the void is the outline moved
			// 0.1 inwards: 0.4 x 0.4 less corners with legs 0.4 - 0.1 * sqrt(2) - 0.2: 0.16 - 0.04.
			var octagon = new ShapeOctagon(0.6, 0.6, 0.2, 0.2, 0.1);
			Assert.Single(octagon.Openings);
			Assert.Equal(0.16, new Region2DCharacteristics().Calculate(octagon).A, 6);
		}

		[Fact]
		public void CompositeCloneKeepsTheMaterialsOfBothParts()
		{
			var steel = new MatSteelECEN { E = 210e9 };
			var concrete = new MatConcreteEN2023 { CalculateDependentValues = false, E = 33e9 };
			var clone = (CompositeBeamShapeChamf)new CompositeBeamShapeChamf(0.25, 0.18, 0.03, 0.16, 0.05, 0.7, 0.03, 0.18, 0.5, 0.1, 0.25, 0.25, steel, concrete).Clone();
			Assert.Same(steel, clone.Material_1stPart);
			Assert.Same(concrete, clone.Material_2ndPart);
		}
	}
}
