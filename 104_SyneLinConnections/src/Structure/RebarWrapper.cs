/*
 * Wraps an IRebar and forwards every member to it except LCS. The wrapper holds LCS itself,
 * starting from a new Matrix44 built from the rebar's LCS columns when the rebar has one.
 * Replacing LCS changes only the wrapper.
 */
using GALVENO.Common;
using GALVENO.Geometry3D;
using GALVENO.StructModel.Libraries.Material;
using SyneLin.Connections.Model;

namespace SyneLin.Connections.Structure
{
	public class RebarWrapper : IRebar
	{
		private IRebar rebar;
		private GALVENO.Geometry3D.IMatrix44 lcs;

		public RebarWrapper(IRebar wrappedRebar)
		{
			rebar = wrappedRebar;
			// A rebar without an LCS leaves the wrapper's LCS null until a value is assigned
			// through the setter.
			if (wrappedRebar.LCS != null)
				lcs = new Matrix44(wrappedRebar.LCS.ColumnX, wrappedRebar.LCS.ColumnY.ColumnVector, wrappedRebar.LCS.ColumnZ);
		}

		/// <summary>
		/// Gives back the original rebar for callers that need it rather than the wrapper.
		/// </summary>
		public IRebar GetWrappedRebar() => rebar;

		public ICompoundConnectionPart Assembly => rebar.Assembly;

		public IMatrix44 LCS
		{
			get => lcs;
			set => lcs = value;
		}

		public ConnectionPartType PartType
		{
			get => rebar.PartType;
			set => rebar.PartType = value;
		}

		public string OriginalModelId { get => rebar.OriginalModelId; set => rebar.OriginalModelId = value; }

		/// <summary>
		/// These two ids have no setters, so they simply mirror the wrapped rebar.
		/// </summary>
		public int OperationId => rebar.OperationId;

		public int OperationSubId => rebar.OperationSubId;

		public int UniqueId { get => rebar.UniqueId; set => rebar.UniqueId = value; }

		public int Id { get => rebar.Id; set => rebar.Id = value; }

		public object Parameters { get => rebar.Parameters; set => rebar.Parameters = value; }

		public string Name { get => rebar.Name; set => rebar.Name = value; }

		public IMaterial Material { get => rebar.Material; set => rebar.Material = value; }

		public double Diameter { get => rebar.Diameter; set => rebar.Diameter = value; }

		public int PartTypeSequenceNum {get => rebar.PartTypeSequenceNum;set => rebar.PartTypeSequenceNum = value; }

		public bool IsValidForAnalysis { get => rebar.IsValidForAnalysis; set => rebar.IsValidForAnalysis = value; }

		public BoundingBox3D GetBoundingBox() => rebar.GetBoundingBox();
	}
}
