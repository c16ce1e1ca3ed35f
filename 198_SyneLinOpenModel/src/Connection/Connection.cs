using System;
using System.Collections.Generic;

namespace SyneLin.OpenModel.Connection
{
	/// <summary>
	/// What a connection transfers between its members (flags).
	/// </summary>
	[Flags]
	public enum LoadTransferType
	{
		None = 0,
		Moment = 1,
		Shear = 2,
		Truss = 4,

		// other callers' names
		BendingMoment = Moment,
	}

	/// <summary>
	/// A member that ends or passes at a connection point.
	/// </summary>
	public class ConnectedMember : OpenElementId
	{
		public ReferenceElement MemberId { get; set; }

		/// <summary>
		/// True when the member passes through the connection.
		/// </summary>
		public bool IsContinuous { get; set; }
	}

	/// <summary>
	/// A connection at a node of the model, with the members that meet there.
	/// </summary>
	public class ConnectionPoint : OpenElementId
	{
		public string Name { get; set; }

		public ReferenceElement Node { get; set; }

		public List<ConnectedMember> ConnectedMembers { get; set; } = new List<ConnectedMember>();

		/// <summary>
		/// File the connection program keeps this connection in.
		/// </summary>
		public string ProjectFileName { get; set; }
	}

	/// <summary>
	/// Detailed geometry of a connection: its beams, plates and cuts.
	/// </summary>
	public class ConnectionData
	{
		public ReferenceElement ConnectionPoint { get; set; }

		public List<BeamData> Beams { get; set; }

		public List<PlateData> Plates { get; set; }

		public List<BoltGrid> BoltGrids { get; set; }

		public List<AnchorGrid> AnchorGrids { get; set; }

		public List<WeldData> Welds { get; set; }

		public List<CutBeamByBeamData> CutBeamByBeams { get; set; }

		public List<FoldedPlateData> FoldedPlates { get; set; }
	}

	/// <summary>
	/// A beam of a connection.
	/// </summary>
	public class BeamData : OpenElementId
	{
		/// <summary>
		/// Id of the beam in the source program.
		/// </summary>
		public string OriginalModelId { get; set; }

		/// <summary>
		/// True for a beam added in the connection only (not a member of the model).
		/// </summary>
		public bool IsAdded { get; set; }

		public ReferenceElement AddedMember { get; set; }

		public bool MirrorY { get; set; }

		public bool RefLineInCenterOfGravity { get; set; }

		public bool AutoAddCutByWorkplane { get; set; }

		public List<CutData> Cuts { get; set; }
	}

	/// <summary>
	/// A plate of a connection.
	/// </summary>
	public class PlateData : OpenElementId
	{
		public string Name { get; set; }

		/// <summary>
		/// Thickness of the plate.
		/// </summary>
		public double Thickness { get; set; }

		/// <summary>
		/// Name of the plate's material.
		/// </summary>
		public string Material { get; set; }

		/// <summary>
		/// Origin of the plate's plane (in the middle of its thickness) and its axes; the outline
		/// lies in the plane of AxisX and AxisY.
		/// </summary>
		public Geometry3D.Point3D Origin { get; set; }

		public Geometry3D.Vector3D AxisX { get; set; }

		public Geometry3D.Vector3D AxisY { get; set; }

		public Geometry3D.Vector3D AxisZ { get; set; }

		/// <summary>
		/// True for a plate that only cuts other parts (an opening, a notch).
		/// </summary>
		public bool IsNegativeObject { get; set; }

		public string OriginalModelId { get; set; }

		/// <summary>
		/// Outline of the plate in its plane.
		/// </summary>
		public Geometry2D.Region2D Geometry { get; set; }
	}

	/// <summary>
	/// A cut of a beam by a plane.
	/// </summary>
	public class CutData
	{
		public Geometry3D.Point3D PlanePoint { get; set; }

		public Geometry3D.Vector3D NormalVector { get; set; }
	}

	/// <summary>
	/// Settings a link passes when it asks for a connection project to be made from a model.
	/// </summary>
	public class IdeaConImportSettings
	{
		public string ConnectionFileName { get; set; }

		public string DesignCode { get; set; }

		public bool CanChangeDesignCodeInWizard { get; set; }

		public bool UseWizard { get; set; }

		public bool StartPrideZaApp { get; set; }

		public string ProjectName { get; set; }

		public string ProjectDescription { get; set; }

		public string BimAppCode { get; set; }

		public string RunningApplication { get; set; }

		public bool OrderMembersById { get; set; }

		public bool ExportAllLinearCombination { get; set; }

		public string DefaultBoltAssembly { get; set; }

		public string DefaultSteelMaterial { get; set; }

		public string DefaultWeldMaterial { get; set; }
	}
}
