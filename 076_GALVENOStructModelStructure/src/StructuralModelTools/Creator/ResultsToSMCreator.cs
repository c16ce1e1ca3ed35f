using System.Collections.Generic;
using System.IO;
using System.Linq;
using GALVENO.Common;
using GALVENO.DataModel;
using GALVENO.Geometry3D;
using GALVENO.Results;
using GALVENO.Services.Common;
using GALVENO.StructModel;
using GALVENO.StructModel.Loading;
using GALVENO.StructModel.Structure;
using PrideZa.Diagnostics;
using SyneLin.OpenModel.Result;

namespace StructuralModelTools.Creator
{
	/// <summary>
	/// Puts the results of an open model into the project: the linear analysis model of the K2
	/// solver (folder DefaultFileNames.AnalysisModelDirectory/K2SolverRelativeResultLocation of the
	/// working directory, registered with the model's analysis model descriptors) gets the result
	/// files the solver writes there (base name "SolverFile"): the internal forces on 1D elements
	/// in ".s04" (index: element count and load case count, then per element its id, number of
	/// sections and the byte offset of its results in ".r04") and ".r04" (per section of an
	/// element: its relative position, then N, Qy, Qz, Mx, My, Mz for each load case in the order
	/// of ".s99"), the load case ids in ".s99" (their count, then the ids in the order of the
	/// model's load cases) and the other result files empty, as the importers of the other programs
	/// write them. The elements are those of the structural model (by the open model's Id): the
	/// open model brings no finite element mesh.
	/// </summary>
	public class ResultsToSMCreator
	{
		private const string SolverFileName = "SolverFile";

		private static readonly IIdeaLogger ideaLogger = IdeaDiagnostics.GetLogger("structuralmodeltools.creator.resultstosmcreator");

		private readonly IStructuralModel structuralModel;
		private readonly string workingDirectory;

		public ResultsToSMCreator(IStructuralModel structuralModel, string workingDirectory)
		{
			this.structuralModel = structuralModel;
			this.workingDirectory = workingDirectory;
		}

		/// <summary>
		/// The project the results are put in.
		/// </summary>
		public IServiceInputParam ServiceInputParam { get; set; }

		/// <summary>
		/// Writes the internal forces of the open model's results on 1D elements (results of other
		/// kinds, of elements or load cases the model lacks are left out) into the analysis model's
		/// folder, which is made anew, and registers that analysis model as done.
		/// </summary>
		public void CreateFromSimpleModel(OpenModelResult openModelResult)
		{
			IAnalysisModelManager manager = structuralModel.AnalysisModelManagerData;
			IAnalysisModelDescriptor descriptor = manager.GetDescriptors(AnalysisType.Linear)
				.FirstOrDefault(d => d.AnalysisType == AnalysisType.Linear && d.RelativePath == DefaultFileNames.K2SolverRelativeResultLocation);
			if (descriptor == null)
			{
				descriptor = new AnalysisModelDescriptor
				{
					AnalysisSolverType = SolverType.K2Solver,
					AnalysisType = AnalysisType.Linear,
					RelativePath = DefaultFileNames.K2SolverRelativeResultLocation,
				};
				manager.AddDescriptor(descriptor);
			}

			string directory = Path.Combine(workingDirectory, DefaultFileNames.AnalysisModelDirectory, descriptor.RelativePath);
			if (Directory.Exists(directory))
			{
				Directory.Delete(directory, true);
			}

			Directory.CreateDirectory(directory);
			string fileNoExt = Path.Combine(directory, SolverFileName);

			List<int> loadCaseIds = structuralModel.ContainerStorage.GetContainer<ILoadCase>().Select(lc => lc.Id).ToList();
			var results = ReadInternalForces(openModelResult, loadCaseIds);

			foreach (string kind in new[] { "01", "02", "03", "05", "07", "08" })
			{
				WriteEmpty(fileNoExt + ".r" + kind);
				WriteEmpty(fileNoExt + ".s" + kind);
			}

			WriteInternalForces(fileNoExt, results, loadCaseIds.Count);

			using (var writer = new BinaryWriter(File.Open(fileNoExt + ".s99", FileMode.Create)))
			{
				writer.Write((long)loadCaseIds.Count);
				foreach (int id in loadCaseIds)
				{
					writer.Write((long)id);
				}
			}

			((AnalysisModelDescriptor)descriptor).AnalysisDone = true;
			structuralModel.Commit();
		}

		/// <summary>
		/// Per element (by id, in the order the results give them): its sections in the order given,
		/// each its relative position and 6 values per load case.
		/// </summary>
		private SortedList<int, List<float[]>> ReadInternalForces(OpenModelResult openModelResult, List<int> loadCaseIds)
		{
			var elements = structuralModel.ContainerStorage.GetContainer<IElement1D>();
			var results = new SortedList<int, List<float[]>>();
			if (openModelResult == null)
			{
				return results;
			}

			foreach (ResultOnMember onMember in openModelResult.ResultOnMembers.SelectMany(r => r.Members))
			{
				IElement1D element;
				if (onMember.Member.MemberType != SyneLin.OpenModel.Result.MemberType.Element1D || onMember.ResultType != ResultType.InternalForces)
				{
					continue;
				}

				if (!elements.TryGetValue(onMember.Member.Id, out element))
				{
					ideaLogger.LogWarning($"Results of element {onMember.Member.Id} left out: the model has no such 1D element");
					continue;
				}

				var sections = new List<float[]>();
				foreach (ResultOnSection section in onMember.Results.OfType<ResultOnSection>())
				{
					var line = new float[1 + 6 * loadCaseIds.Count];
					line[0] = (float)(section.AbsoluteRelative == AbsoluteRelative.Relative ? section.Position : section.Position / element.LineSegment.GetLength());
					foreach (ResultOfInternalForces forces in section.Results.OfType<ResultOfInternalForces>())
					{
						int lc = loadCaseIds.IndexOf(forces.Loading.Id);
						if (forces.Loading.LoadingType != LoadingType.LoadCase || lc < 0)
						{
							ideaLogger.LogWarning($"Results of element {element.Id} for loading {forces.Loading.Id} left out: the model has no such load case");
							continue;
						}

						int at = 1 + 6 * lc;
						line[at] = (float)forces.N;
						line[at + 1] = (float)forces.Qy;
						line[at + 2] = (float)forces.Qz;
						line[at + 3] = (float)forces.Mx;
						line[at + 4] = (float)forces.My;
						line[at + 5] = (float)forces.Mz;
					}

					sections.Add(line);
				}

				results[element.Id] = sections;
			}

			return results;
		}

		private static void WriteInternalForces(string fileNoExt, SortedList<int, List<float[]>> results, int loadCaseCount)
		{
			using (var index = new BinaryWriter(File.Open(fileNoExt + ".s04", FileMode.Create)))
			using (var data = new BinaryWriter(File.Open(fileNoExt + ".r04", FileMode.Create)))
			{
				index.Write((long)results.Count);
				index.Write((long)loadCaseCount);
				foreach (var element in results)
				{
					index.Write((long)element.Key);
					index.Write((long)element.Value.Count);
					index.Write(data.BaseStream.Position);
					foreach (float value in element.Value.SelectMany(line => line))
					{
						data.Write(value);
					}
				}
			}
		}

		private static void WriteEmpty(string path)
		{
			using (var writer = new BinaryWriter(File.Open(path, FileMode.Create)))
			{
				writer.Write(0L);
				writer.Write(0L);
			}
		}
	}
}
