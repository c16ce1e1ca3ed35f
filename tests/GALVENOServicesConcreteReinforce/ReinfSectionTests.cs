using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Runtime.Remoting.Messaging;
using System.Runtime.Remoting.Proxies;
using System.Threading;
using System.Windows;
using GALVENO.Common.UnitConverters;
using GALVENO.DataModel;
using GALVENO.Geometry2D;
using GALVENO.Services.Concrete.ReinforcedSection;
using GALVENO.Services.Concrete.SectionModel;
using GALVENO.StructModel.Libraries.CrossSection;
using GALVENO.Units;
using Xunit;

namespace Tests.GALVENOServicesConcreteReinforce
{
	/// <summary>
	/// The reinforced section's text export and its component id remapping. Lengths are written in
	/// the chosen length unit (set to mm here, two decimals), angles in degrees.
	/// </summary>
	[Collection("Units")]
	public class ReinfSectionTests
	{
		static readonly string NL = Environment.NewLine;

		const string Header = "section geometry: section shape has to be defined\tminusY /mm\tminusZ /mm\tplusY /mm\tplusZ /mm";

		public ReinfSectionTests()
		{
			Thread.CurrentThread.CurrentCulture = CultureInfo.InvariantCulture;
		}

		#region Items of a section

		sealed class Bar : IReinfBarBase
		{
			public Bar(int? id, double diameter, double x, double y)
			{
				Id = id;
				Diameter = diameter;
				Position = new Point(x, y);
			}

			public int? Id { get; set; }
			public double Diameter { get; }
			public Point Position { get; }
			public bool IsBundle { get; set; }
			public double BundleOffset { get; set; }
			public double BundleStartAngle { get; set; }
			public double BundleEndAngle { get; set; }
		}

		sealed class BarPos : IBarTypePos
		{
			public int Id { get; set; }
			public bool IsRegular { get; set; } = true;
		}

		sealed class LayerInLine : IBarTypePosLayerInLine
		{
			public int Id { get; set; }
			public bool IsRegular => true;
			public IModelItem TypicalBar { get; set; }
			public IModelItem Layer { get; set; }
		}

		class Group : IReinfBarsGroupBase
		{
			public Group(params IReinfBarBase[] bars)
			{
				ReinfBars = bars.ToList();
			}

			public IList<IReinfBarBase> ReinfBars { get; }
			public bool IsLinearGroup { get; set; } = true;
			public IBarTypePos Bars { get; set; } = new BarPos();
		}

		sealed class SlabMesh : Group, IReinfBarsGroupUniformTwoWaySlab
		{
			public SlabMesh(params IReinfBarBase[] bars) : base(bars)
			{
			}

			public double Diameter { get; set; }
			public double Distance { get; set; }
			public double Angle { get; set; }
			public ReinforcementAttribute ReinforcementType { get; set; }
			public TypeFirstBarEdgeDist TypeFirstBarEDist { get; set; }
			public double FirstBarEDist { get; set; }
		}

		/// <summary>
		/// An item of an interface with many members: its properties keep what is set (default
		/// otherwise), its methods are recorded.
		/// </summary>
		sealed class Fake<T> : RealProxy where T : class
		{
			public readonly Dictionary<string, object> Values = new Dictionary<string, object>();
			public readonly List<string> Calls = new List<string>();

			public Fake() : base(typeof(T))
			{
			}

			public T Item => (T)GetTransparentProxy();

			public override IMessage Invoke(IMessage msg)
			{
				var call = (IMethodCallMessage)msg;
				var method = (MethodInfo)call.MethodBase;
				object result = null;
				if (call.MethodName.StartsWith("get_"))
					Values.TryGetValue(call.MethodName.Substring(4), out result);
				else if (call.MethodName.StartsWith("set_"))
					Values[call.MethodName.Substring(4)] = call.Args[0];
				else
					Calls.Add(call.MethodName + "(" + string.Join(",", call.Args) + ")");
				if (result == null && method.ReturnType.IsValueType && method.ReturnType != typeof(void))
					result = Activator.CreateInstance(method.ReturnType);
				return new ReturnMessage(result, null, 0, call.LogicalCallContext, call);
			}
		}

		static Fake<T> Make<T>(params (string name, object value)[] values) where T : class
		{
			var fake = new Fake<T>();
			foreach (var (name, value) in values)
				fake.Values[name] = value;
			return fake;
		}

		#endregion

		static void InMillimetres(Action action)
		{
			var chosen = new[] { (UnitsEnum.Length, "mm"), (UnitsEnum.Size, "mm"), (UnitsEnum.Angle, "°"), (UnitsEnum.Coeff, "-") };
			var before = new List<(IUnitsDataItem, BasicUnit)>();
			foreach (var (key, sign) in chosen)
			{
				IUnitsDataItem item = UnitDataControler.Instance.UnitDataObject(key);
				before.Add((item, item.SelectedUnit));
				item.SelectedUnit = item.AvailableUnits.Single(u => u.Sign == sign);
			}
			try
			{
				action();
			}
			finally
			{
				before.ForEach(b => b.Item1.SelectedUnit = b.Item2);
			}
		}

		static string Export(ReinfSectionBase section, string mode)
		{
			MethodInfo export = typeof(ReinfSectionBase).GetMethod("ExportReinfSectData", BindingFlags.Instance | BindingFlags.NonPublic);
			return (string)export.Invoke(section, new object[] { mode });
		}

		[Theory]
		[InlineData("TopAndBottom")]
		[InlineData("SurroundingPoints")]
		public void Export_writes_a_regular_group_on_one_line_and_other_groups_bar_by_bar(string mode)
		{
			var section = new ReinfSection { Name = "B1" };
			// three bars of 16 mm at even spacing: one line (count, diameter, first and last position)
			section.ReinforcingBarsGroups[1] = new Group(new Bar(1, 0.016, -0.1, 0.05), new Bar(2, 0.016, 0, 0.05), new Bar(3, 0.016, 0.1, 0.05));
			// a bundle in the group: every bar on its own line, the bundle's data after its Y
			var bundle = new Bar(5, 0.02, 0.1, -0.2) { IsBundle = true, BundleOffset = 0.025, BundleStartAngle = Math.PI / 6, BundleEndAngle = Math.PI / 2 };
			section.ReinforcingBarsGroups[2] = new Group(new Bar(4, 0.02, -0.1, -0.2), bundle);

			string text = null;
			InMillimetres(() => text = Export(section, mode));

			Assert.Equal(
				Header + NL +
				"B1" + NL +
				"reinforcement: linear reinforcement defined" + NL +
				"3\t16.00\t-100.00\t50.00\t100.00\t50.00" + NL +
				"new bar\t20.00\t-100.00\t-200.00" + NL +
				"new bar\t20.00\t100.00\t-200.00\tbundle add\t25.00\t30.00\t90.00" + NL +
				"end of linear reinforcement" + NL +
				"end of reinforced section data", text);
		}

		[Fact]
		public void Export_of_another_mode_is_the_header_and_the_closing_marker()
		{
			var section = new ReinfSection { Name = "B1" };
			section.ReinforcingBarsGroups[1] = new Group(new Bar(1, 0.016, 0, 0));

			string text = null;
			InMillimetres(() => text = Export(section, "Bars"));

			Assert.Equal(Header + NL + "end of reinforced section data", text);
		}

		[Fact]
		public void Export_writes_a_slab_mesh_and_looped_bars()
		{
			var section = new ReinfSection { Name = "S1" };
			section.ReinforcingBarsGroups[1] = new SlabMesh(new Bar(1, 0.01, 0, 0.04))
			{
				Diameter = 0.01, Distance = 0.15, Angle = Math.PI / 2, ReinforcementType = ReinforcementAttribute.Hole,
				TypeFirstBarEDist = TypeFirstBarEdgeDist.Cover, FirstBarEDist = 0.03,
			};
			section.ShearReinForcement.ShearLoopedBars.Add(Make<IShearLoopedBars>(
				("Diameter", 0.008), ("Ratio", 0.5), ("BarLength", 0.6), ("Spacings", 0.2), ("RebarSideCover", 0.03),
				("RebarRadius", 0.016), ("RebarCover", 0.035), ("TypeFirstBarEdgeDist", TypeFirstBarEdgeDist.Box), ("FirstBarEdgeDist", 0.05)).Item);

			string text = null;
			InMillimetres(() => text = Export(section, "TopAndBottom"));

			Assert.Equal(
				Header + NL +
				"S1" + NL +
				"two way slab membrane reinforcement: surface reinforcement defined" + NL +
				"10.00\t150.00\t90.00\t40.00\tholefirst bar edge distance\t30.00" + NL +
				"end of two way slab reinforcement" + NL +
				"looped bars" + NL +
				"new looped bar" + NL +
				"8.00\t0.50\t600.00\t200.00\t30.00\t16.00\t35.00\t bar pos box50.00" + NL +
				"end of looped bar" + NL +
				"end of looped bars" + NL +
				"end of reinforced section data", text);
		}

		[Fact]
		public void ChangeComponentIds_remaps_the_ids_found_in_the_map()
		{
			var section = new ReinfSection();
			var typical = Make<IModelItem>(("Id", 1));
			var layer = Make<IModelItem>(("Id", 2));
			var barInLayer = new Bar(3, 0.016, 0, 0);
			var unnumbered = new Bar(null, 0.016, 0, 0);
			var unmapped = new Bar(8, 0.016, 0, 0);
			section.ReinforcingBarsGroups[1] = new Group(barInLayer, unnumbered, unmapped) { Bars = new LayerInLine { TypicalBar = typical.Item, Layer = layer.Item } };
			var single = new Bar(4, 0.02, 0, 0);
			section.ReinfBars.Add(new Group(single));
			var cage = new Bar(5, 0.02, 0, 0);
			section.BarCages.Add(new Group(cage));

			var vertex = new InputVertexBase { Id = 6 };
			var edge = Make<ICssEdgeData>(("ComponentId", 7));
			var stirrupEdge = Make<IStirrupEdgeData>(("CssEdges", new List<ICssEdgeData> { edge.Item }));
			// a vertex on a whole component outline: its points' component ids and its own id
			var point = Make<IInputPointPolyBase>(("IdCssComponent", 7));
			var fullVertex = Make<IInputVertexFullCssPoly>(("Id", 9), ("InpVertexes", new List<IInputPointPolyBase> { point.Item }));
			var stirrup = Make<IOneStirrup>(("InpVertexes", new List<IInputVertexBase> { vertex, fullVertex.Item }), ("CssEdges", new List<IStirrupEdgeData> { stirrupEdge.Item }));
			section.ShearReinForcement[1] = stirrup.Item;

			// a map of an id to itself is no change; ids not in the map are kept
			section.ChangeComponentIds(new Dictionary<int, int> { { 1, 11 }, { 2, 12 }, { 3, 13 }, { -10, 20 }, { 4, 14 }, { 5, 15 }, { 6, 16 }, { 7, 17 }, { 9, 19 }, { 99, 98 } });

			Assert.Equal(11, typical.Values["Id"]);
			Assert.Equal(12, layer.Values["Id"]);
			Assert.Equal(new int?[] { 13, 20, 8, 14, 15 }, new[] { barInLayer.Id, unnumbered.Id, unmapped.Id, single.Id, cage.Id });
			Assert.Equal(16, vertex.Id);
			Assert.True(vertex.IsModified());
			Assert.Equal(new[] { "UpdateCssComponentId(7,17)" }, edge.Calls);
			Assert.Equal(new[] { "UpdateCssComponentId(7,17)" }, point.Calls);
			Assert.Equal(19, fullVertex.Values["Id"]);
			// the stirrup is marked changed, so it is saved with its vertices
			Assert.Contains("Modify()", stirrup.Calls);
		}

		[Fact]
		public void ExportCssData_writes_the_outline_of_each_component()
		{
			var outline = new PolyLine2D { StartPoint = new Point(0, 0) };
			outline.Segments.Add(new LineSegment2D(new Point(0.3, 0)));
			outline.Segments.Add(new LineSegment2D(new Point(0.3, 0.5)));
			outline.Segments.Add(new LineSegment2D(new Point(0, 0)));
			var css = new CrossSectionGeneral();
			css.Items.Add(new CssComponent(new Region2D(outline), null) { Id = 3 });
			var section = new ReinfSection { CrossSection = css };

			string text = null;
			InMillimetres(() => text = (string)typeof(ReinfSection).GetMethod("ExportCssData", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(section, null));

			Assert.Equal(
				"<cssData><cssComponent xsi:type=\"cssComponentReinshape\"><id>3</id><contour>" +
				"0.00 0.00\n300.00 0.00\n300.00 500.00\n0.00 0.00\n" +
				"</contour></cssComponent></cssData>\n", text);
		}
	}
}
