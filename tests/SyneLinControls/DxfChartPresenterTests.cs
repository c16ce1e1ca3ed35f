using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Windows;
using SyneLin.Controls.CartesianChart;
using SyneLin.Controls.CartesianChart.Model;
using SyneLin.Controls.CartesianChart.PresentationStrategy;
using Xunit;

namespace Tests.SyneLinControls
{
	public class DxfChartPresenterTests
	{
		/// <summary>The entities of a DXF file: each its type and its group codes with their values.</summary>
		private static List<(string Type, List<(int Code, string Value)> Groups)> ReadEntities(string path, out string units)
		{
			var lines = File.ReadAllLines(path);
			var pairs = new List<(int Code, string Value)>();
			for (int i = 0; i + 1 < lines.Length; i += 2)
			{
				pairs.Add((int.Parse(lines[i].Trim()), lines[i + 1]));
			}

			units = pairs[pairs.FindIndex(p => p.Value == "$INSUNITS") + 1].Value;
			var entities = new List<(string, List<(int, string)>)>();
			int start = pairs.FindIndex(p => p.Value == "ENTITIES") + 1;
			foreach (var pair in pairs.Skip(start).TakeWhile(p => p.Value != "ENDSEC"))
			{
				if (pair.Code == 0)
				{
					entities.Add((pair.Value, new List<(int, string)>()));
				}
				else
				{
					entities.Last().Item2.Add(pair);
				}
			}

			return entities;
		}

		private static double Get(List<(int Code, string Value)> groups, int code)
		{
			return double.Parse(groups.First(g => g.Code == code).Value, CultureInfo.InvariantCulture);
		}

		private static string Line(List<(int Code, string Value)> g)
		{
			return FormattableString.Invariant($"{Get(g, 10)},{Get(g, 20)}-{Get(g, 11)},{Get(g, 21)}");
		}

		[Fact]
		public void TheChartModelIsExportedToDxf()
		{
			var builder = new CartesianChartModelBuilder();
			builder.AddSplineSeries(new IChartPoint[] { new XYChartPoint(0, 0), new XYChartPoint(1, 2), new XYChartPoint(2, 1) }, null, "N-M");
			builder.AddXAxis("N", new AxisSetting(), VerticalAlignment.Bottom);
			builder.AddYAxis("M", new AxisSetting(), HorizontalAlignment.Left);
			builder.AddPointAnnotation("max", 1, 2, null);
			builder.AddChartTitle("Interaction", null);
			var path = Path.Combine(Path.GetTempPath(), "w19-chart-" + System.Guid.NewGuid() + ".dxf");

			var presenter = new DxfChartPresenter();
			presenter.CreateChart(builder.Model);
			presenter.Save(path);

			var entities = ReadEntities(path, out string units);
			File.Delete(path);
			Assert.Equal("6", units);
			Assert.Equal(new[] { "POLYLINE", "VERTEX", "VERTEX", "VERTEX", "SEQEND" }, entities.Take(5).Select(e => e.Type));
			Assert.Equal(new[] { "0,0", "1,2", "2,1" }, entities.Where(e => e.Type == "VERTEX").Select(e => FormattableString.Invariant($"{Get(e.Groups, 10)},{Get(e.Groups, 20)}")));
			// the axes meet at the lower-left corner of the data, each with its zero tick 0.2 long
			Assert.Equal(new[] { "0,0-2,0", "0,-0.2-0,0", "0,0-0,2", "-0.2,0-0,0" }, entities.Where(e => e.Type == "LINE").Select(e => Line(e.Groups)));
			var circle = entities.Single(e => e.Type == "CIRCLE").Groups;
			Assert.Equal((1.0, 2.0, 0.05), (Get(circle, 10), Get(circle, 20), Get(circle, 40)));
			var texts = entities.Where(e => e.Type == "TEXT").Select(e => e.Groups).ToList();
			Assert.Equal(new[] { "0", "N", "0", "M", "max", "Interaction" }, texts.Select(g => g.First(p => p.Code == 1).Value));
			// the axis title 0.3 below the axis, the chart title 0.5 below the data, both centred
			Assert.Equal((1.0, -0.3), (Get(texts[1], 10), Get(texts[1], 20)));
			Assert.Equal((1.0, -0.5, 0.2), (Get(texts[5], 10), Get(texts[5], 20), Get(texts[5], 40)));
		}

		[Fact]
		public void AnAxisWithoutDataIsNotDrawn()
		{
			var builder = new CartesianChartModelBuilder();
			builder.AddXAxis("N", new AxisSetting(), VerticalAlignment.Bottom);
			var path = Path.Combine(Path.GetTempPath(), "w19-empty-" + System.Guid.NewGuid() + ".dxf");

			var presenter = new DxfChartPresenter();
			presenter.CreateChart(builder.Model);
			presenter.Save(path);

			Assert.Empty(ReadEntities(path, out _));
			File.Delete(path);
		}
	}
}
