using System;
using System.IO;
using System.Linq;
using AnalysisModel;
using Xunit;

namespace Tests.AnalysisModel
{
	/// <summary>
	/// The analysis model (145) as the creators fill it: stored in its Perst database, opened again
	/// and written as the K2 solver's input file.
	/// </summary>
	public class AnalysisModelK2Tests
	{
		static string NewFolder()
		{
			return Path.Combine(Path.GetTempPath(), "am145." + Guid.NewGuid().ToString("N"));
		}

		static void FillTwoSpanBeam(AnalysisModelK2 model)
		{
			for (int i = 0; i < 3; i++)
			{
				model.Nodes.Add(new Node(3.0 * i, 0, 0) { Id = i + 1 });
			}
			model.MaterialsIso.Add(new MaterialIso { ID = 1, Emodulus = 2.1e11, Gmodulus = 8.1e10, Nu = 0.3, Rho = 7850 });
			model.PhysicalTypes1D.Add(new PhysicalType1D { ID = 1, IdMaterial = 1, AreaCrosssection = 5.38e-3, Iyy = 8.36e-5, Izz = 6.04e-6, Ixx = 2.01e-7 });
			for (int i = 0; i < 2; i++)
			{
				model.FemElements1D.Add(new FemElement1D(FemElement1DType.CBAR) { ID = 10 + i, IdPhysicalType1D = 1, IdBeginNode = i + 1, IdEndNode = i + 2, DirectionZ = 1 });
			}
			var loadCase = new SolverLoadCase { ID = 7 };
			loadCase.ForcesInNode.Add(new ForceInNode { ID = 7, IdNode = 2, ForceZ = -1000 });
			model.LoadCases.Add(loadCase);
		}

		[Fact]
		public void Model_StoredReopenedAndWritten_AsTheSolverFile()
		{
			string dir = NewFolder();
			try
			{
				using (var model = AnalysisModelK2.GetInstance(dir))
				{
					FillTwoSpanBeam(model);
					model.Commit();
				}
				Assert.True(File.Exists(Path.Combine(dir, "AnalysisModelK2.dbs")));

				using (var model = AnalysisModelK2.GetInstance(dir))
				{
					Assert.Equal(3, model.Nodes.Count);
					Assert.Equal(new[] { 10, 11 }, model.FemElements1D.Select(e => e.ID));
					Assert.Equal(3.0, model.MapedNodes[2].X);
					Assert.Equal(7, model.LoadCases.Single().ID);

					model.WriteExchangeFile(false);
					string[] lines = File.ReadAllLines(model.NameSolverInputFileNoExt + ".nas");
					Assert.Equal(Path.Combine(dir, "SolverFile"), model.NameSolverInputFileNoExt);

					int bulk = Array.IndexOf(lines, "BEGIN BULK");
					Assert.True(bulk > 0);
					Assert.Equal("ENDDATA", lines.Last());
					// case control before the bulk data: the subcase names the load set by the case id
					Assert.Contains("LOAD = 7", lines.Take(bulk));
					var cards = lines.Skip(bulk + 1).Select(l => l.Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries)).ToList();
					Assert.Equal(new[] { "1", "2", "3" }, cards.Where(c => c[0] == "GRID").Select(c => c[1]));
					Assert.Equal(new[] { "10 1 1 2", "11 1 2 3" }, cards.Where(c => c[0] == "CBAR").Select(c => string.Join(" ", c.Skip(1).Take(4))));
					Assert.Single(cards, c => c[0] == "MAT1" && c[1] == "1");
					Assert.Single(cards, c => c[0] == "PBAR" && c[1] == "1" && c[2] == "1");
					var force = cards.Single(c => c[0] == "FORCE");
					Assert.Equal(new[] { "7", "2" }, force.Skip(1).Take(2));
					// nodes come before the elements that use them, loads after all elements
					Assert.True(lines.ToList().FindIndex(l => l.StartsWith("GRID")) < lines.ToList().FindIndex(l => l.StartsWith("CBAR")));
					Assert.True(lines.ToList().FindLastIndex(l => l.StartsWith("CBAR")) < lines.ToList().FindIndex(l => l.StartsWith("FORCE")));

					// 181's wrapper starts the solver (its stand-in) on the file the model names
					using (var solver = GALVENO.K2Solver.SolverRunner.SolverProcess(dir, model, "fem-7", false))
					{
						Assert.True(solver.WaitForExit(30000));
						Assert.Equal(0, solver.ExitCode);
					}
					string log = File.ReadAllText(model.NameSolverInputFileNoExt + ".nas.log");
					Assert.Contains("input=SolverFile.nas", log);
					// (Mono splits the arguments by its own rules for backslashes: only the names are checked)
					Assert.Contains("-pipe", log);
					Assert.Contains("fem-7", log);
				}
			}
			finally
			{
				if (Directory.Exists(dir)) Directory.Delete(dir, true);
			}
		}

		[Fact]
		public void Solver_RunsInTheWorkingDir_WhenTheModelsFileNameHasNoFolder()
		{
			string dir = NewFolder();
			try
			{
				using (var model = AnalysisModelK2.GetInstance(dir))
				{
					FillTwoSpanBeam(model);
					model.WriteExchangeFile(false);
					model.Directory = string.Empty;
					Assert.Equal("SolverFile", model.NameSolverInputFileNoExt);

					using (var solver = GALVENO.K2Solver.SolverRunner.SolverProcess(dir, model))
					{
						Assert.True(solver.WaitForExit(30000));
						Assert.Equal(0, solver.ExitCode);
					}
					Assert.Contains("input=SolverFile.nas", File.ReadAllText(Path.Combine(dir, "SolverFile.nas.log")));
				}
			}
			finally
			{
				if (Directory.Exists(dir)) Directory.Delete(dir, true);
			}
		}

		[Fact]
		public void LongFormatNode_WritesZOnTheContinuationLine()
		{
			var node = new Node(1.5, 2.5, 3.5) { Id = 4, LongFormat = true };

			string[] lines = node.ToString().Split('\n');

			Assert.Equal(2, lines.Length);
			Assert.StartsWith("GRID*   4", lines[0]);
			// columns 73-80 of a large-field card hold the continuation marker, not a value
			Assert.Equal("*", lines[0].Substring(72).Trim());
			Assert.Equal("*", lines[1].Substring(0, 8).Trim());
			Assert.Equal(3.5, double.Parse(lines[1].Substring(8, 16), System.Globalization.CultureInfo.InvariantCulture));
		}

		[Fact]
		public void CompositeSections_WithEqualScalarsButOtherComponents_AreNotEqual()
		{
			PhysicalType1DComp Section(double componentY)
			{
				var section = new PhysicalType1DComp { IdMaterial = 1, AreaCrosssection = 0.02, Iyy = 1e-4, Izz = 2e-5, Ixx = 3e-6 };
				section.Components.Add(new Physical1DComp(new System.Windows.Point(0, componentY), 0.02, 1, Physical1DCompType.cssComponent, 1, new[] { 1 }));
				return section;
			}

			Assert.True(Section(0.1).Equals(Section(0.1)));
			// the same outline data with the component elsewhere is another section, so it keeps its own property id
			Assert.False(Section(0.1).Equals(Section(0.3)));
		}

		[Fact]
		public void EncryptedFile_WithoutTheEncryptionLibrary_IsNotWritten_AndExcludedElementsAreLeftOut()
		{
			string dir = NewFolder();
			try
			{
				using (var model = AnalysisModelK2.GetInstance(dir))
				{
					FillTwoSpanBeam(model);
					model.WriteExchangeFile(true);
					Assert.False(File.Exists(model.NameSolverInputFileNoExt + ".nasc"));

					model.AddExcludElements(model.FemElements1D.Take(1).Cast<IAnalysisElemBase>());
					model.WriteExchangeFile(false);
					var cbars = File.ReadAllLines(model.NameSolverInputFileNoExt + ".nas").Where(l => l.StartsWith("CBAR")).ToList();
					Assert.Single(cbars);
					Assert.StartsWith("CBAR    11", cbars[0]);
				}
			}
			finally
			{
				if (Directory.Exists(dir)) Directory.Delete(dir, true);
			}
		}
	}
}
