/*
 * Wraps a connected beam so that a stub can act as a beam of its own while borrowing almost
 * everything from its parent. The cross-section, connection point, reference line, LCS and
 * bounding box each keep an optional local value, and the parent's value is used while that local
 * value is null. The other properties and methods read from the parent beam, and several setters
 * write straight through to it. Only the exploded-to-plates flag lives on the stub alone.
 */
namespace SyneLin.Connections.Model
{
	using GALVENO.Geometry3D;
	using GALVENO.StructModel.Libraries.CrossSection;
	using SyneLin.Connections.Data;
	using System;
	using System.Collections.Generic;

	/// <summary>
	/// Class containing a stub(or a group of stubs) lying on a connected member
	/// </summary>
	public class BeamSegmentStub : CompoundConnectionPart, IBeamSegmentStub
	{
		/// <summary>
		/// Set once by the constructor, and read by every member that has no local value of its
		/// own.
		/// </summary>
		private IConnectedBeam parentBeam;
		/// <summary>
		/// This field and the four below it stay null until assigned through their interface
		/// properties, so assigning null again restores the fallback to the parent.
		/// </summary>
		private ICircumscribedBox boundingBoxInLcs;
		private IPolyLine3D referenceLine;
		private ICrossSection crossSection;
		private IMatrix44 lcs;
		private IPoint3D connectionPoint;
		/// <summary>
		/// Stored only on the stub and never passed to the parent.
		/// </summary>
		private bool isExplodedToPlates;

		internal BeamSegmentStub(ConnectionFactory factory, IConnectedBeam parentBeam) : base(factory) => this.parentBeam = parentBeam;

		public IConnectedBeam ParentBeam => parentBeam;

		public bool IsExplodedToPlates
		{
			get { return isExplodedToPlates; }
			set { isExplodedToPlates = value; }
		}

		#region IConnectedBeam Members
		ICrossSection IConnectedBeam.CrossSection
		{
			get => crossSection ?? parentBeam.CrossSection;
			set => crossSection = value;
		}

		IPoint3D IConnectedBeam.ConnectionPoint
		{
			get => connectionPoint ?? parentBeam.ConnectionPoint;
			set => connectionPoint = value;
		}

		IPolyLine3D IConnectedBeam.ReferenceLine
		{
			get => referenceLine ?? parentBeam.ReferenceLine;
			set => referenceLine = value;
		}

		/// <summary>
		/// Reads the parent's pin position directly, with no local override.
		/// </summary>
		double IConnectedBeam.CalculatedPinPosition
		{
			get => parentBeam.CalculatedPinPosition;
			set => throw new NotImplementedException();
		}

		double IConnectedBeam.PositionOnRefLine
		{
			get { return parentBeam.PositionOnRefLine; }
		}

		IMatrix44 ICompoundConnectionPart.LCS
		{
			get => lcs ?? parentBeam.LCS;
			set => lcs = value;
		}

		/// <summary>
		/// A stub reports no stub of its own.
		/// </summary>
		IBeamSegmentStub IConnectedBeam.Stub { get => null; }

		public BeamSegmentEndFlags StaticBehavior => parentBeam.StaticBehavior;

		/// <summary>
		/// Gets or sets value whether the stub is a member to transfer barings to supports.
		/// </summary>
		public bool IsBearingMember { get => parentBeam.IsBearingMember; set => parentBeam.IsBearingMember = value; }

		/// <summary>
		/// Shares the parent's storage, so setting it through the stub also changes the parent.
		/// </summary>
		public string OriginalModelId { get => parentBeam.OriginalModelId; set => parentBeam.OriginalModelId = value; }
		/// <summary>
		/// The getter builds a new empty list on each call, so items added to the returned list are
		/// not kept.
		/// </summary>
		IList<SupportedEdge> IConnectedBeam.SupportedEdges { get => new List<SupportedEdge>(); set => throw new NotImplementedException(); }

		ICircumscribedBox IConnectedBeam.BoundingBoxInLcs
		{
			get => boundingBoxInLcs ?? parentBeam.BoundingBoxInLcs;
			set => boundingBoxInLcs = value;
		}

		StraightLine IConnectedBeam.GetToConnectionDir() => parentBeam.GetToConnectionDir();

		void IConnectedBeam.ResetDirection() => parentBeam.ResetDirection();
		#endregion IConnectedBeam Members

		public IBeamProperties GetBeamProperties() => throw new NotImplementedException();

		public void SetStub(IBeamSegmentStub stub) { throw new NotImplementedException(); }

		public IList<ICut> Cuts => parentBeam.Cuts;

		/// <summary>
		/// Adds the Stub flag to the parent's flags, so a stub always reports Stub along with
		/// whatever type its parent has.
		/// </summary>
		public BeamType BeamType { get => parentBeam.BeamType | BeamType.Stub; set => throw new NotImplementedException(); }
		/// <summary>
		/// Forces and their position are read from and written to the parent.
		/// </summary>
		ForcesIn IConnectedBeam.ForcesIn { get => parentBeam.ForcesIn; set => parentBeam.ForcesIn = value; }
		double IConnectedBeam.ForcesAbsPosition { get => parentBeam.ForcesAbsPosition; set => parentBeam.ForcesAbsPosition = value; }

		public bool IsAutomaticLength { get => parentBeam.IsAutomaticLength; set => parentBeam.IsAutomaticLength = value; }
	}
}
