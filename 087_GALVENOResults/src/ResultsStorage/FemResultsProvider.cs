using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using GALVENO.Common;
using GALVENO.DataModel;
using GALVENO.Geometry3D;
using GALVENO.StructModel;
using GALVENO.StructModel.Loading;
using GALVENO.StructModel.Structure;

namespace GALVENO.Results
{
	/// <summary>
	/// Results of the model's linear analysis by the K2 solver, read from its result files in the
	/// folder of the analysis model (DefaultFileNames.AnalysisModelDirectory and the descriptor's
	/// relative path in the model's working directory, base name "SolverFile"): the load case ids
	/// (".s99": their count, then the ids), the index of the internal forces on 1D elements
	/// (".s04": element count, load case count, then per element its id, number of sections and
	/// the byte offset of its values in ".r04") and the values (".r04": per section its relative
	/// position on the element, then N, Qy, Qz, Mx, My, Mz per load case). Each member gets the
	/// sections of its elements in their order, at their distance from the member's start.
	/// </summary>
	public class FemResultsProvider : IFemResultsProvider
	{
		private const string SolverFileName = "SolverFile";

		private readonly IStructuralModel structuralModel;
		private readonly Dictionary<TypeResults, IResultsStorage> storages = new Dictionary<TypeResults, IResultsStorage>();

		public FemResultsProvider(IStructuralModel structuralModel, IResultsSettings resultsSettings)
		{
			this.structuralModel = structuralModel;
			ResultsSettings = resultsSettings ?? new ResultsSettings();
		}

		public IResultsSettings ResultsSettings { get; }

		public IResultsStorage GetResultsStorage(TypeResults typeResults)
		{
			if (!storages.TryGetValue(typeResults, out var storage))
			{
				storage = new ResultsStorage();
				storages.Add(typeResults, storage);
				Read(typeResults, storage);
			}

			return storage;
		}

		public void ReadResults(TypeResults typeResults)
		{
			var storage = GetResultsStorage(typeResults);
			storage.Clear();
			Read(typeResults, storage);
		}

		public int GetNumSection(IModelItem item)
		{
			return GetResultsStorage(ResultsSettings.TypeResults).GetNumSection(item);
		}

		public void GetDx(TypeResults typeResults, IModelItem item, FEMIdent ident, out IIdentSection section)
		{
			section = null;
			GetResultsStorage(typeResults).GetDx(item, ident, ref section);
		}

		public void GetResultsVal(TypeResults typeResults, IModelItem item, FEMIdent ident, double dx, ref CombiDescription combination, out float[] values)
		{
			values = null;
			var storage = GetResultsStorage(typeResults);
			int count = storage.GetNumSection(item);
			if (count == 0 || combination == null)
			{
				return;
			}

			if (ident.BySection)
			{
				values = Combine(storage, combination, storage.GetSectionValues(item, ident.Index), null, 0);
				return;
			}

			// The sections about dx; outside the sections the nearest one.
			IIdentSection section = null;
			int after = 0;
			for (; after < count; after++)
			{
				storage.GetDx(item, new FEMIdent(true, after), ref section);
				if (section.GetDx() >= dx)
				{
					break;
				}
			}

			if (after == 0 || after == count)
			{
				values = Combine(storage, combination, storage.GetSectionValues(item, Math.Min(after, count - 1)), null, 0);
				return;
			}

			IIdentSection before = null;
			storage.GetDx(item, new FEMIdent(true, after - 1), ref before);
			double length = section.GetDx() - before.GetDx();
			double t = length > 0 ? (dx - before.GetDx()) / length : 0;
			values = Combine(storage, combination, storage.GetSectionValues(item, after - 1), storage.GetSectionValues(item, after), t);
		}

		/// <summary>
		/// Sum of the load cases' values times their coefficients; with a second section, the values
		/// at t between the two.
		/// </summary>
		private static float[] Combine(IResultsStorage storage, CombiDescription combination, float[] first, float[] second, double t)
		{
			int n = storage.ValuesPerLoadCase;
			var result = new float[n];
			if (first == null)
			{
				return null;
			}

			foreach (CombiCoefficient coefficient in combination.CombiRule)
			{
				int lc = coefficient.Lc != null ? storage.LoadCaseIds.IndexOf(coefficient.Lc.Id) : coefficient.LcIndex;
				if (lc < 0 || lc >= storage.LoadCaseIds.Count)
				{
					continue;
				}

				for (int k = 0; k < n; k++)
				{
					double value = second == null ? first[lc * n + k] : (1 - t) * first[lc * n + k] + t * second[lc * n + k];
					result[k] += (float)(coefficient.LcCoeff * value);
				}
			}

			return result;
		}

		/// <summary>
		/// Reads the kinds of results the files hold: the internal forces on 1D elements (the linear
		/// results, RO, at the column nodes); the storage of another kind stays empty.
		/// </summary>
		private void Read(TypeResults typeResults, IResultsStorage storage)
		{
			if (typeResults != TypeResults.RO && typeResults != TypeResults.InternalForces && typeResults != TypeResults.Linear && typeResults != TypeResults.AtColNodes)
			{
				return;
			}

			string fileNoExt = GetSolverFile();
			if (fileNoExt == null || !File.Exists(fileNoExt + ".s04") || !File.Exists(fileNoExt + ".r04") || !File.Exists(fileNoExt + ".s99"))
			{
				return;
			}

			var loadCaseIds = new List<int>();
			using (var reader = new BinaryReader(File.OpenRead(fileNoExt + ".s99")))
			{
				long count = reader.ReadInt64();
				for (long i = 0; i < count; i++)
				{
					loadCaseIds.Add((int)reader.ReadInt64());
				}
			}

			storage.SetLoadCases(loadCaseIds);
			var elementSections = new Dictionary<int, List<float[]>>();
			using (var index = new BinaryReader(File.OpenRead(fileNoExt + ".s04")))
			using (var data = new BinaryReader(File.OpenRead(fileNoExt + ".r04")))
			{
				long elementCount = index.ReadInt64();
				int lcCount = (int)index.ReadInt64();
				for (long e = 0; e < elementCount; e++)
				{
					int id = (int)index.ReadInt64();
					long sectionCount = index.ReadInt64();
					data.BaseStream.Position = index.ReadInt64();
					var sections = new List<float[]>();
					for (long s = 0; s < sectionCount; s++)
					{
						var line = new float[1 + storage.ValuesPerLoadCase * lcCount];
						for (int k = 0; k < line.Length; k++)
						{
							line[k] = data.ReadSingle();
						}

						sections.Add(line);
					}

					elementSections[id] = sections;
				}
			}

			foreach (IElement1D element in structuralModel.ContainerStorage.GetContainer<IElement1D>())
			{
				if (elementSections.TryGetValue(element.Id, out var sections))
				{
					double length = element.LineSegment.GetLength();
					foreach (float[] line in sections)
					{
						storage.AddSection(element, new IdentSection(element.Id, line[0], line[0] * length), line.Skip(1).ToArray());
					}
				}
			}

			foreach (IMember1D member in structuralModel.ContainerStorage.GetContainer<IMember1D>())
			{
				double start = 0;
				foreach (IElement1D element in member.Elements1D)
				{
					double length = element.LineSegment.GetLength();
					if (elementSections.TryGetValue(element.Id, out var sections))
					{
						foreach (float[] line in sections)
						{
							storage.AddSection(member, new IdentSection(element.Id, line[0], start + line[0] * length), line.Skip(1).ToArray());
						}
					}

					start += length;
				}
			}
		}

		/// <summary>
		/// The result files of the model's done linear analysis; null when there is none.
		/// </summary>
		private string GetSolverFile()
		{
			var manager = structuralModel.AnalysisModelManagerData;
			var descriptor = manager?.GetDescriptors(AnalysisType.Linear).FirstOrDefault(d => d.AnalysisType == AnalysisType.Linear && d.AnalysisDone);
			if (descriptor == null || structuralModel.WorkingDirectory == null)
			{
				return null;
			}

			return Path.Combine(structuralModel.WorkingDirectory, DefaultFileNames.AnalysisModelDirectory, descriptor.RelativePath, SolverFileName);
		}
	}
}
