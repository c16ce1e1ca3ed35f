using System;
using System.Collections.Generic;
using System.Linq;
using GALVENO.DataModel;
using GALVENO.Geometry2D;
using GALVENO.Geometry2D.Shapes.Steel;
using GALVENO.StructModel.Libraries.CrossSection;
using GALVENO.StructModel.Libraries.CrossSection.Fibres;
using GALVENO.StructModel.Libraries.Material;
using Xunit;

namespace Tests.GALVENOStructModelLibrariesCross
{
	/// <summary>
	/// Stress points (fibres) of a rolled I section (IPE 300) made by 007's creator, against the
	/// stresses worked by hand from the section's properties (fillets included).
	/// </summary>
	public class RolledIFibresTests
	{
		// IPE 300: h 300, b 150, tw 7.1, tf 10.7, r 15 mm
		private const double H = 0.3, B = 0.15, Tw = 0.0071, Tf = 0.0107, R = 0.015;

		// A = 2 b tf + (h - 2 tf) tw + (4 - pi) r^2; Ix (strong axis) 8358.51 cm4, Iy 606.183 cm4 with
		// the fillets as (1 - pi/4) r^2 at r (10 - 3 pi) / (12 - 3 pi) from their corner
		private const double A = 53.8120e-4, Ix = 8358.51e-8;

		// first moment of the half above the centroid: b tf (h - tf) / 2 + tw f^2 / 2 + two fillets
		private const double S = 314.178e-6;

		private sealed class Component : ICssComponent
		{
			public int Id { get; set; }

			public IRegion2D Geometry { get; set; }

			public IMaterial Material { get; set; }

			public int Phase { get; set; }

			public ICssCharacteristics CssCharact => new Region2DCharacteristics().Calculate(Geometry);
		}

		private sealed class Section : ElementBase, ICrossSection, ICssComponentCollection
		{
			public Section(IRegion2D shape)
			{
				Items = new List<ICssComponent> { new Component { Geometry = shape } };
				CssCharact = new Region2DCharacteristics().Calculate(shape);
			}

			public ICssComponentCollection Components => this;

			public IList<ICssComponent> Items { get; }

			public CrossSectionType CrossSectionType { get; set; } = CrossSectionType.RolledI;

			public double CrossSectionRotation { get; set; }

			public ICssCharacteristics CssCharact { get; }

			public System.Windows.Rect Bounds => Items[0].Geometry.Outline.Bounds;
			public IList<ICssJoint> CssJoints => null;
			public string MPRLName { get; set; }
			public IList<GALVENO.StructModel.Libraries.CrossSection.Weld.ComponentWeld> Welds { get; set; }
		}

		private static IList<ICssFibre> StressPoints(ICrossSection css)
		{
			// the creator is internal to the library; it is reached as the library reaches it
			Type creatorType = typeof(CssFibre).Assembly.GetType("GALVENO.StructModel.Libraries.CrossSection.Fibres.CssRolledIFibres", true);
			object creator = Activator.CreateInstance(creatorType, true);
			var fibres = (IList<ICssFibre>)creatorType.GetMethod("GetFibres").Invoke(creator, new object[] { css });
			creatorType.GetMethod("CalculateStressCoefficientsInFibres").Invoke(creator, new object[] { fibres, css });
			return fibres;
		}

		private static ICssFibre At(IList<ICssFibre> fibres, double x, double y)
		{
			return fibres.First(f => Math.Abs(f.Position.X - x) < 1e-9 && Math.Abs(f.Position.Y - y) < 1e-9);
		}

		[Fact]
		public void NormalStressAtFlangeTipUnderNAndBending()
		{
			var css = new Section(new CssSteelShapeIrec(H, B, Tw, Tf, R));
			IList<ICssFibre> fibres = StressPoints(css);

			Assert.Equal(22, fibres.Count);
			ICssFibre corner = At(fibres, B / 2, H / 2);

			// N = 100 kN, Mx = 50 kNm, My = 5 kNm: N / A - y Mx / Ix - x My / Iy
			// = 18.583 - 89.729 - 61.862 = -133.008 MPa
			double sigma = corner.SigmaNCoeff * 100e3 + corner.SigmaMxCoeff * 50e3 + corner.SigmaMyCoeff * 5e3;
			Assert.Equal(-133.008e6, sigma, 0.3e6);
			Assert.Equal(1 / A, corner.SigmaNCoeff, 0.002 / A);
			// at a free corner of the flange only torsion shears: tf / It
			Assert.Equal(0, corner.TauXCoeff);
			Assert.Equal(0, corner.TauYCoeff);
			Assert.Equal(Tf / css.CssCharact.It, corner.TauTCoeff, 1e-6);
		}

		[Fact]
		public void JourawskiShearInTheWebAtTheCentroid()
		{
			var css = new Section(new CssSteelShapeIrec(H, B, Tw, Tf, R));
			IList<ICssFibre> fibres = StressPoints(css);

			// the two points on the web faces at mid height
			ICssFibre right = fibres[20], left = fibres[21];
			Assert.Equal(Tw / 2, right.Position.X, 12);
			Assert.Equal(0, right.Position.Y, 12);
			Assert.Equal(-Tw / 2, left.Position.X, 12);

			// tau = V S / (Ix tw): 314.178 cm3 / (8358.51 cm4 * 7.1 mm) = 529.41 per m2, 52.94 MPa
			// for V = 100 kN; the cut keeps the half below it, whose first moment is -S
			Assert.Equal(-S / (Ix * Tw), right.TauYCoeff, 529.41 * 0.002);
			Assert.Equal(right.TauYCoeff, left.TauYCoeff, 1e-6);
			Assert.Equal(0, right.TauXCoeff);
			// no normal stress from Mx on the neutral axis
			Assert.Equal(0, right.SigmaMxCoeff, 12);
		}

		[Fact]
		public void LateralShearIsAlikeAtTheFourRootArcsOfTheFlanges()
		{
			var css = new Section(new CssSteelShapeIrec(H, B, Tw, Tf, R));
			IList<ICssFibre> fibres = StressPoints(css);

			// fibres 3, 6, 13 and 16 lie where the root arcs meet the flanges
			double tau = Math.Abs(fibres[6].TauXCoeff);
			Assert.True(tau > 0);
			Assert.Equal(tau, Math.Abs(fibres[3].TauXCoeff), tau * 1e-6);
			Assert.Equal(tau, Math.Abs(fibres[13].TauXCoeff), tau * 1e-6);
			Assert.Equal(tau, Math.Abs(fibres[16].TauXCoeff), tau * 1e-6);
		}
	}
}
