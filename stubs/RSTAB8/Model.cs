// Stands in for the model of the outside frame-analysis program RSTAB 8 as its COM API shows it
// (interop namespace RSTAB8): the model lives here in managed memory (nodes, members,
// cross-sections, materials, load cases, load combinations and the internal forces of the members)
// and hands out a native-like pointer to its IModel, which 003_RSTAB8Support reads. Numbers of
// items are 1-based, as in the program; lengths in metres, forces in newtons.
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace RSTAB8
{
	/// <summary>A node: its number and coordinates.</summary>
	public struct NodeData
	{
		public int No;
		public double X;
		public double Y;
		public double Z;
	}

	/// <summary>A member between two nodes, with its cross-sections at start and end and its rotation (radians).</summary>
	public struct MemberData
	{
		public int No;
		public int StartNodeNo;
		public int EndNodeNo;
		public int StartCrossSectionNo;
		public int EndCrossSectionNo;
		public double Rotation;
		public double Length;
	}

	/// <summary>A cross-section: its description (the library name), material and values.</summary>
	public struct CrossSectionData
	{
		public int No;
		public string Description;
		public int MaterialNo;
		public double AxialArea;
		public double BendingMomentY;
		public double BendingMomentZ;
		public double TorsionMoment;
	}

	/// <summary>A material: its description and moduli.</summary>
	public struct MaterialData
	{
		public int No;
		public string Description;
		public double ElasticityModulus;
		public double ShearModulus;
		public double SpecificWeight;
	}

	/// <summary>A load case.</summary>
	public struct LoadCaseData
	{
		public int No;
		public string Description;
		public bool SelfWeight;
	}

	/// <summary>A load combination: its design situation and its definition ("1.35*LC1 + 1.5*LC2").</summary>
	public struct LoadCombinationData
	{
		public int No;
		public string Description;
		public DesignSituationType DesignSituation;
		public string Definition;
	}

	/// <summary>Kind of the loading whose results are asked for.</summary>
	public enum LoadingType
	{
		LoadCaseType = 0,
		LoadCombinationType = 1,
	}

	/// <summary>Internal forces of a member at a location (metres from the member's start).</summary>
	public struct MemberForces
	{
		public double Location;
		public double N;
		public double Vy;
		public double Vz;
		public double Mt;
		public double My;
		public double Mz;
	}

	/// <summary>
	/// A model of the program in managed memory. <see cref="Open"/> gives the pointer to its IModel,
	/// which stays valid until the model is disposed.
	/// </summary>
	public class Rstab8Model : IDisposable
	{
		private static readonly Dictionary<int, Rstab8Model> Models = new Dictionary<int, Rstab8Model>();
		private static int lastHandle;

		private readonly Dictionary<(LoadingType, int, int), List<MemberForces>> forces = new Dictionary<(LoadingType, int, int), List<MemberForces>>();
		private IntPtr cell;
		private int handle;

		public List<NodeData> Nodes { get; } = new List<NodeData>();
		public List<MemberData> Members { get; } = new List<MemberData>();
		public List<CrossSectionData> CrossSections { get; } = new List<CrossSectionData>();
		public List<MaterialData> Materials { get; } = new List<MaterialData>();
		public List<LoadCaseData> LoadCases { get; } = new List<LoadCaseData>();
		public List<LoadCombinationData> LoadCombinations { get; } = new List<LoadCombinationData>();

		/// <summary>Name of the model's file (as "Frame.rs8").</summary>
		public string Name { get; set; }

		/// <summary>The global Z axis points downward (the program's default orientation).</summary>
		public bool GlobalZDownward { get; set; } = true;

		/// <summary>Sets the internal forces of a member under a loading (load case or combination).</summary>
		public void SetMemberForces(LoadingType loadingType, int loadingNo, int memberNo, IEnumerable<MemberForces> values)
		{
			forces[(loadingType, loadingNo, memberNo)] = new List<MemberForces>(values);
		}

		internal MemberForces[] GetMemberForces(LoadingType loadingType, int loadingNo, int memberNo)
		{
			List<MemberForces> list;
			return forces.TryGetValue((loadingType, loadingNo, memberNo), out list) ? list.ToArray() : null;
		}

		/// <summary>The pointer to the model's IModel (made on the first call).</summary>
		public unsafe IModel* Open()
		{
			if (cell == IntPtr.Zero)
			{
				lock (Models)
				{
					handle = ++lastHandle;
					Models.Add(handle, this);
				}

				cell = Marshal.AllocHGlobal(sizeof(IModel));
				((IModel*)cell)->handle = handle;
			}

			return (IModel*)cell;
		}

		internal static Rstab8Model Get(int handle)
		{
			lock (Models)
			{
				Rstab8Model model;
				if (!Models.TryGetValue(handle, out model))
				{
					throw new COMException("The model is closed.");
				}

				return model;
			}
		}

		public void Dispose()
		{
			if (cell != IntPtr.Zero)
			{
				lock (Models)
				{
					Models.Remove(handle);
				}

				Marshal.FreeHGlobal(cell);
				cell = IntPtr.Zero;
			}
		}
	}

	/// <summary>The model interface as the program hands it: read through a pointer.</summary>
	[StructLayout(LayoutKind.Sequential)]
	public struct IModel
	{
		internal int handle;

		private Rstab8Model Model => Rstab8Model.Get(handle);

		/// <summary>Name of the model's file.</summary>
		public string GetName() => Model.Name;

		/// <summary>True when the global Z axis of the model points downward.</summary>
		public bool IsGlobalZAxisDownward() => Model.GlobalZDownward;

		public NodeData[] GetNodes() => Model.Nodes.ToArray();

		public MemberData[] GetMembers() => Model.Members.ToArray();

		public CrossSectionData[] GetCrossSections() => Model.CrossSections.ToArray();

		public MaterialData[] GetMaterials() => Model.Materials.ToArray();

		public LoadCaseData[] GetLoadCases() => Model.LoadCases.ToArray();

		public LoadCombinationData[] GetLoadCombinations() => Model.LoadCombinations.ToArray();

		/// <summary>
		/// The internal forces of a member under a loading, ordered by location; null when the
		/// loading has no results (not calculated).
		/// </summary>
		public MemberForces[] GetMemberInternalForces(int memberNo, LoadingType loadingType, int loadingNo) => Model.GetMemberForces(loadingType, loadingNo, memberNo);
	}

	/// <summary>
	/// The running program as a link started by it reaches it: the model open in it (set by the
	/// program, here by whoever plays the host in this process).
	/// </summary>
	public static class Rstab8Application
	{
		/// <summary>The model open in the running program; null when none runs.</summary>
		public static Rstab8Model ActiveModel { get; set; }

		/// <summary>The pointer to the IModel of the open model; null when the program does not run.</summary>
		public static unsafe IModel* GetActiveModel()
		{
			return ActiveModel == null ? null : ActiveModel.Open();
		}
	}
}
