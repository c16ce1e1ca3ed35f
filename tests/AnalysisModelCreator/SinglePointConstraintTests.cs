using System;
using System.IO;
using System.Linq;
using AnalysisModel;
using Xunit;

namespace Tests.AnalysisModelCreator
{
	/// <summary>
	/// The supports 030 puts into the analysis model (145's SinglePointConstraint, set by support
	/// type per direction or by a settlement), stored, reopened and written as SPC cards.
	/// </summary>
	public class SinglePointConstraintTests
	{
		private static SinglePointConstraint Support(int node, params int[] types)
		{
			var spc = new SinglePointConstraint { ID = 7, IdNode = node };
			for (int i = 0; i < types.Length; i++)
				spc.SetConstraintInDirrection(i, types[i]);
			return spc;
		}

		[Fact]
		public void SupportsOfATwoSpanBeam_AreWrittenAsSpcCards()
		{
			string dir = Path.Combine(Path.GetTempPath(), "spc030." + Guid.NewGuid().ToString("N"));
			try
			{
				using (var model = AnalysisModelK2.GetInstance(dir))
				{
					for (int i = 0; i < 3; i++)
						model.Nodes.Add(new Node(3.0 * i, 0, 0) { Id = i + 1 });
					// pinned (rigid X Y Z, free rotations), roller on Z, a flexible-only support (springs carry it)
					var pinned = Support(1, 1, 1, 1, 0, 0, 0);
					var roller = Support(3, 0, 0, 1);
					var flexible = Support(2, 2, 2, 2);
					Assert.Equal((false, false, true), (pinned.IsAllFree(), roller.IsAllFree(), flexible.IsAllFree()));
					Assert.Equal(0, pinned.GetConstraintInDirrection(SingleConstrainDegreOfFreedom.RY));
					// a settlement of the middle support: all freed, Z prescribed
					var settled = Support(2, 1, 1, 1);
					settled.FreeAll();
					settled.SettlementZ = -0.01;
					model.SinglePointsConstraint.Add(pinned);
					model.SinglePointsConstraint.Add(roller);
					model.SinglePointsConstraint.Add(settled);
					model.LoadCases.Add(new SolverLoadCase { ID = 7, SpcID = 7 });
					model.Commit();
				}

				using (var model = AnalysisModelK2.GetInstance(dir))
				{
					model.WriteExchangeFile(false);
					string[] lines = File.ReadAllLines(model.NameSolverInputFileNoExt + ".nas");
					Assert.Contains("SPC = 7", lines);
					var spcs = lines.SkipWhile(l => l != "BEGIN BULK").Where(l => l.StartsWith("SPC ")).Select(l => l.Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries).Skip(1).ToArray()).ToList();
					Assert.Equal(new[] { "7 1 123", "7 3 3", "7 2 3" }, spcs.Select(c => string.Join(" ", c.Take(3))));
					Assert.Equal(new[] { 0, 0, -0.01 }, spcs.Select(c => double.Parse(c[3], System.Globalization.CultureInfo.InvariantCulture)));
				}
			}
			finally
			{
				if (Directory.Exists(dir)) Directory.Delete(dir, true);
			}
		}
	}
}
