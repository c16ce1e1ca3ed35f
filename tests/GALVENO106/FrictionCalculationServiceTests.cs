using System;
using System.IO;
using GALVENO;
using GALVENO.DataModel;
using GALVENO.Geometry3D;
using GALVENO.Services.Prestress;
using GALVENO.StructModel;
using GALVENO.StructModel.Libraries.Prestress;
using GALVENO.StructModel.Structure;
using Perst;
using Xunit;

namespace Tests.GALVENO106
{
	/// <summary>
	/// Friction and anchorage-slip losses of post-tensioned tendons made by the model's factories,
	/// as the stressing procedures take them: the calculation geometry of the tendon
	/// (TendonCalculationGeometry) and the friction service over it.
	/// </summary>
	public class FrictionCalculationServiceTests : IDisposable
	{
		private const double Sigma0 = 1400, E = 195000, Slip = 0.006, Mu = 0.2, K = 0.01;

		private readonly string file = Path.Combine(Path.GetTempPath(), "friction-" + Guid.NewGuid() + ".dbs");
		private StructModelFED model;

		private sealed class Repository : IRepository
		{
			private readonly Storage db = StorageFactory.Instance.CreateStorage();

			public Repository(string file)
			{
				db.Open(file, 1 << 20);
				db.Root = new ContainerStorage(db);
			}

			public IContainerStorage ContStorage => (IContainerStorage)db.Root;
			public bool IsOpened() => db.IsOpened();
			public void Commit() => ContStorage.Commit();
			public void Close() => db.Close();
			public void Modify(object obj) => ((IPersistent)obj).Modify();
		}

		private sealed class Setup : ILossesCalculationSetup
		{
			public bool EnableFriction => true;
			public bool EnableAnchorageSet => true;
			public double DeltaAngle => 0.0872664626; // 5 degrees
			public double MaxLength => 1.0;
			public bool IsAnnexD => false;
		}

		private sealed class SetupWithoutFriction : ILossesCalculationSetup
		{
			public bool EnableFriction => false;
			public bool EnableAnchorageSet => true;
			public double DeltaAngle => 0.0872664626; // 5 degrees
			public double MaxLength => 1.0;
			public bool IsAnnexD => false;
		}

		public void Dispose()
		{
			model?.Dispose();
			File.Delete(file);
		}

		/// <summary>A bonded tendon, stressed from its beginning, over one member from 0 to length along X.</summary>
		private (IBondedTendon, TendonGeometryItemFactory, ITendonReferenceGeometryMember1D) Tendon(double length)
		{
			model = new StructModelFED(new Repository(file));
			model.SetDesignCode(CountryCode.Europe, null);
			var geom = model.GeomItemFactory;
			var factory = (StructureItemFactory)model.StructureItemFactory;
			IElement1D element = factory.CreateElement1D();
			element.LineSegment = geom.CreateLineSegment(geom.CreatePoint(0, 0, 0), geom.CreatePoint(length, 0, 0));
			IMember1D member = factory.CreateMember1D();
			member.Geometry = geom.CreatePolyline();
			member.Geometry.Segments.Add(element.LineSegment);
			member.Elements1D.Add(element);

			IBondedTendon tendon = factory.CreateBondedTendon(model.PrestressFactory);
			tendon.FrictionCoefficient = Mu;
			tendon.UnintendedAngularChangePerUnit = K;
			tendon.Indication = TendonIndication.A;
			var tendonGeometry = (TendonGeometryItemFactory)factory.CreateTendonGeometryItemFactory();
			var reference = (ITendonReferenceGeometryMember1D)tendonGeometry.CreateReferenceGeometry();
			reference.Members.Add(member);
			tendon.Geometry.ReferenceGeometry = reference;
			return (tendon, tendonGeometry, reference);
		}

		/// <summary>
		/// A straight tendon 40 long: σ(x) = σ0 e^(-μkx); the slip is taken up over the draw-in
		/// length w where (1 - e^(-μkw))² / (μk) = E Δs / σ0 (EN 1992-1-1 5.10.5.3, the loss
		/// mirrored about w), here w = 20.87; the anchorage-slip loss at x is
		/// -(σ(x) - σ0 e^(-μk(2w - x))) and none past w.
		/// </summary>
		[Fact]
		public void A_straight_tendon_loses_by_wobble_friction_and_by_the_slip_over_the_draw_in_length()
		{
			var (tendon, tendonGeometry, _) = Tendon(40);
			var source = (ITendonSourceGeometry2DPolygons)tendonGeometry.CreateSourceGeometry2DPolygons();
			tendon.Geometry.SourceGeometry = source;
			Assert.True(source.CreateFromPolygon(new IPoint3D[] { new Point3D(0, 0, -0.3), new Point3D(40, 0, -0.3) }, VerticalDistanceFrom.TopSurface));

			var setup = new Setup();
			var geometry = new TendonCalculationGeometry(tendon, setup.DeltaAngle, setup.MaxLength);
			var service = new FrictionCalculationService(tendon, setup);
			Assert.True(geometry.IsValid);
			Assert.Equal(40, geometry.TotalLength, 6);
			Assert.Equal(0, geometry.TotalAngleChange, 9);

			Assert.Equal(-Sigma0 * (1 - Math.Exp(-Mu * K * 25)), service.FrictionLossX(CalculationDirection.FromBegin, geometry, Sigma0, 25, out double angle), 6);
			Assert.Equal(0, angle, 9);

			double w = -Math.Log(1 - Math.Sqrt(Mu * K * E * Slip / Sigma0)) / (Mu * K);
			geometry.AnchorageSetLengthBegin = service.AnchorageSetLength(CalculationDirection.FromBegin, geometry, E * Slip / Sigma0, out double setAngle, out bool disappearing);
			geometry.AnchorageSetAngleBegin = setAngle;
			geometry.AnchorageSetDisappearingBegin = disappearing;
			Assert.True(disappearing);
			Assert.Equal(w, geometry.AnchorageSetLengthBegin, 3);
			Assert.Equal(20.87, w, 2);

			foreach (double x in new[] { 0.0, 10.0 })
			{
				double expected = -Sigma0 * (Math.Exp(-Mu * K * x) - Math.Exp(-Mu * K * (2 * w - x)));
				Assert.Equal(expected, service.AnchorageSetLoss(CalculationDirection.FromBegin, geometry, Sigma0, E * Slip, x), 1);
			}

			Assert.Equal(0, service.AnchorageSetLoss(CalculationDirection.FromBegin, geometry, Sigma0, E * Slip, 30));
		}

		/// <summary>
		/// The slip of a tendon shorter than its draw-in length is spread over the whole tendon:
		/// the losses along it add up to E Δs (the tendon shortens by the slip).
		/// </summary>
		[Fact]
		public void The_slip_of_a_short_tendon_is_spread_over_its_whole_length()
		{
			var (tendon, tendonGeometry, _) = Tendon(10);
			var source = (ITendonSourceGeometry2DPolygons)tendonGeometry.CreateSourceGeometry2DPolygons();
			tendon.Geometry.SourceGeometry = source;
			Assert.True(source.CreateFromPolygon(new IPoint3D[] { new Point3D(0, 0, -0.3), new Point3D(10, 0, -0.3) }, VerticalDistanceFrom.TopSurface));

			var setup = new Setup();
			var geometry = new TendonCalculationGeometry(tendon, setup.DeltaAngle, setup.MaxLength);
			var service = new FrictionCalculationService(tendon, setup);
			Assert.Equal(10, service.AnchorageSetLength(CalculationDirection.FromBegin, geometry, E * Slip / Sigma0, out _, out bool disappearing), 6);
			Assert.False(disappearing);
			geometry.AnchorageSetDisappearingBegin = false;
			geometry.AnchorageSetLengthBegin = 10;

			double sum = 0;
			for (int i = 0; i < 1000; i++)
			{
				sum += service.AnchorageSetLoss(CalculationDirection.FromBegin, geometry, Sigma0, E * Slip, (i + 0.5) / 100) / 100;
			}

			Assert.Equal(-E * Slip, sum, 2);
		}

		/// <summary>
		/// A tendon draped by a span of type 2 over a member 10 long (two parabolas, vertex 0.5
		/// below the top at mid-span, 0.1 at the ends: z = -0.5 + 0.016 (x - 5)²): its slope turns
		/// by atan(0.16) along each, θ = 2 atan(0.16) in all, along its length
		/// L = 10.0426; at the far end σ = σ0 e^(-μ(θ + kL)).
		/// </summary>
		[Fact]
		public void A_parabolic_tendon_loses_by_the_angle_its_profile_turns_and_by_its_length()
		{
			var (tendon, tendonGeometry, _) = Tendon(10);
			var source = (ITendonSourceGeometry2DSpans)tendonGeometry.CreateSourceGeometry2DSpans();

			ITendonSourceGeometrySpanPointBase Point(SourceGeometrySpanPointType type, double below)
			{
				var point = tendonGeometry.CreateSourceGeometrySpanPoint(type);
				point.VerticalDistanceValue = below;
				return point;
			}

			var plan = tendonGeometry.CreateSourceGeometrySpan(SourceGeometrySpanType.T1);
			plan.StartPoint = Point(SourceGeometrySpanPointType.Basic, 0);
			plan.EndPoint = Point(SourceGeometrySpanPointType.Basic, 0);
			var elevation = tendonGeometry.CreateSourceGeometrySpan(SourceGeometrySpanType.T2);
			elevation.StartPoint = Point(SourceGeometrySpanPointType.Basic, 0.1);
			((ITendonSourceGeometrySpanType2)elevation).MidPoint = Point(SourceGeometrySpanPointType.HorizontalLength, 0.5);
			elevation.EndPoint = Point(SourceGeometrySpanPointType.Basic, 0.1);
			source.SpansXY.Add(plan);
			source.SpansXZ.Add(elevation);
			tendon.Geometry.SourceGeometry = source;

			var setup = new Setup();
			var geometry = new TendonCalculationGeometry(tendon, setup.DeltaAngle, setup.MaxLength);
			var service = new FrictionCalculationService(tendon, setup);
			double theta = 2 * Math.Atan(0.16);
			double length = 2 * (2.5 * Math.Sqrt(1 + 0.0256) + Math.Log(0.16 + Math.Sqrt(1 + 0.0256)) / 0.064);
			Assert.Equal(theta, geometry.TotalAngleChange, 3);
			Assert.Equal(length, geometry.TotalLength, 3);

			double loss = service.FrictionLossX(CalculationDirection.FromBegin, geometry, Sigma0, geometry.TotalLength, out double angle);
			Assert.Equal(theta, angle, 3);
			Assert.Equal(-Sigma0 * (1 - Math.Exp(-Mu * (theta + K * length))), loss, 1);
		}

		/// <summary>
		/// A polygon tendon 0.2, 0.5 and 0.2 below the top at 0, 10 and 20: straight pieces
		/// with a kink of 2 atan(0.03) at mid-span, which counts whole in the friction angle past it.
		/// </summary>
		[Fact]
		public void A_kink_of_a_polygon_tendon_counts_whole_in_the_friction_angle()
		{
			var (tendon, tendonGeometry, _) = Tendon(20);
			var source = (ITendonSourceGeometry2DPolygons)tendonGeometry.CreateSourceGeometry2DPolygons();
			tendon.Geometry.SourceGeometry = source;
			Assert.True(source.CreateFromPolygon(new IPoint3D[] { new Point3D(0, 0, -0.2), new Point3D(10, 0, -0.5), new Point3D(20, 0, -0.2) }, VerticalDistanceFrom.TopSurface));

			var setup = new Setup();
			var geometry = new TendonCalculationGeometry(tendon, setup.DeltaAngle, setup.MaxLength);
			var service = new FrictionCalculationService(tendon, setup);
			double kink = 2 * Math.Atan(0.03), length = 2 * Math.Sqrt(100.09);
			Assert.Equal(kink, geometry.TotalAngleChange, 6);
			Assert.Equal(length, geometry.TotalLength, 4);

			service.FrictionLossX(CalculationDirection.FromBegin, geometry, Sigma0, 9.9, out double before);
			Assert.Equal(0, before, 9);
			double loss = service.FrictionLossX(CalculationDirection.FromBegin, geometry, Sigma0, length, out double angle);
			Assert.Equal(kink, angle, 6);
			Assert.Equal(-Sigma0 * (1 - Math.Exp(-Mu * (kink + K * length))), loss, 3);
		}

		/// <summary>
		/// Stressed from both ends (1400 at the begin, 1300 at the end of a straight tendon 40
		/// long) the two friction curves meet where σb e^(-μkx) = σe e^(-μk(L - x)):
		/// x = (ln(σb/σe)/(μk) + L) / 2 = 38.53; the slip at the end draws in as far as at the begin.
		/// </summary>
		[Fact]
		public void Two_stressing_ends_meet_where_their_friction_curves_cross()
		{
			var (tendon, tendonGeometry, _) = Tendon(40);
			tendon.Indication = TendonIndication.AandB;
			var source = (ITendonSourceGeometry2DPolygons)tendonGeometry.CreateSourceGeometry2DPolygons();
			tendon.Geometry.SourceGeometry = source;
			Assert.True(source.CreateFromPolygon(new IPoint3D[] { new Point3D(0, 0, -0.3), new Point3D(40, 0, -0.3) }, VerticalDistanceFrom.TopSurface));

			var setup = new Setup();
			var geometry = new TendonCalculationGeometry(tendon, setup.DeltaAngle, setup.MaxLength);
			var service = new FrictionCalculationService(tendon, setup);
			Assert.True(service.FrictionRange(geometry, 1400, 1300, out double rangeBegin, out double rangeEnd));
			Assert.Equal((Math.Log(1400.0 / 1300) / (Mu * K) + 40) / 2, rangeBegin, 6);
			Assert.Equal(40 - rangeBegin, rangeEnd, 9);

			double fromBegin = service.AnchorageSetLength(CalculationDirection.FromBegin, geometry, E * Slip / Sigma0, out _, out _);
			double fromEnd = service.AnchorageSetLength(CalculationDirection.FromEnd, geometry, E * Slip / Sigma0, out _, out bool disappearing);
			Assert.True(disappearing);
			Assert.Equal(fromBegin, fromEnd, 3);
		}

		/// <summary>
		/// Without friction a tendon 40 long stressed from both ends is split in proportion to
		/// the two stresses: equal stresses meet at mid-length, and 1400 against 700 gives
		/// 40 · 1400 / 2100 from the begin, both ranges inside the tendon.
		/// </summary>
		[Fact]
		public void Without_friction_two_stressing_ends_split_the_tendon_in_proportion_to_their_stresses()
		{
			var (tendon, tendonGeometry, _) = Tendon(40);
			tendon.Indication = TendonIndication.AandB;
			var source = (ITendonSourceGeometry2DPolygons)tendonGeometry.CreateSourceGeometry2DPolygons();
			tendon.Geometry.SourceGeometry = source;
			Assert.True(source.CreateFromPolygon(new IPoint3D[] { new Point3D(0, 0, -0.3), new Point3D(40, 0, -0.3) }, VerticalDistanceFrom.TopSurface));

			var setup = new SetupWithoutFriction();
			var geometry = new TendonCalculationGeometry(tendon, setup.DeltaAngle, setup.MaxLength);
			var service = new FrictionCalculationService(tendon, setup);

			Assert.True(service.FrictionRange(geometry, 1400, 1400, out double rangeBegin, out double rangeEnd));
			Assert.Equal(20, rangeBegin, 6);
			Assert.Equal(20, rangeEnd, 6);

			Assert.True(service.FrictionRange(geometry, 1400, 700, out rangeBegin, out rangeEnd));
			Assert.Equal(40.0 * 1400 / 2100, rangeBegin, 6);
			Assert.Equal(40.0 * 700 / 2100, rangeEnd, 6);
		}
	}
}
