/*
 * Presents one added member's stored settings as a script-facing parameter object over an
 * AddedMemberData record held by the base wrapper. Almost every property reads and writes straight
 * through to Data, so edits made through this object land in the record itself. Three values are
 * handled differently. The weld is wrapped once in the constructor. The location member and the
 * location plate are resolved through the base class's EvaluateValue the first time they are read,
 * then held.
 */
namespace SyneLin.Connections.Wrapper
{
	using System.Collections.Generic;
	using System.Xml.Serialization;
	using SyneLin.Connections.Data;
	using SyneLin.Connections.Model;
	using SyneLin.GeometricItems;

	public class AddedMemberParamWrp : ConnectionParamWrapper<AddedMemberData>, IAddedMemberParam, IConnectionPartData
	{
		/// <summary>
		/// Built only in the constructor; stays null when the record had no weld, and has no
		/// setter, so a weld added to Data later is not picked up.
		/// </summary>
		private IWeldDataParam weldDataParam = null;
		/// <summary>
		/// Cache for LocMember; null means not yet resolved, or resolved to null.
		/// </summary>
		private IConnectedBeam cachedLocMember = null;
		/// <summary>
		/// Cache for LocPlate, following the same null-means-unresolved rule as cachedLocMember.
		/// </summary>
		private IConnectionPart cachedLocPlate = null;

		public AddedMemberParamWrp(IConnectionScriptEngine engine, AddedMemberData data)
			: base(engine, data)
		{
			// A missing weld is allowed: the wrapper is simply not built and Weld then returns
			// null.
			if (data.Weld != null)
			{
				this.weldDataParam = new WeldDataWrp(engine, data.Weld);
			}
			// Runs after the weld wrapper is assigned, so the weld is already in place when Init
			// executes.
			this.Init();
		}

		/// <summary>
		/// This and the other settable properties keep no value of their own; each get and set goes
		/// to the matching Data member.
		/// </summary>
		public int OperationId
		{
			get { return this.Data.OperationId; }
			set { this.Data.OperationId = value; }
		}

		public string Name
		{
			get { return this.Data.Name; }
			set { this.Data.Name = value; }
		}

		public bool IsActive
		{
			get { return this.Data.IsActive; }
			set { this.Data.IsActive = value; }
		}

		public string OriginalModelId
		{
			get { return this.Data.OriginalModelId; }
			set { this.Data.OriginalModelId = value; }
		}

		public string CrossSectionType
		{
			get { return this.Data.CrossSectionType; }
			set { this.Data.CrossSectionType = value; }
		}

		public double AngleAlpha
		{
			get { return this.Data.AngleAlpha; }
			set { this.Data.AngleAlpha = value; }
		}

		public double AngleBeta
		{
			get { return this.Data.AngleBeta; }
			set { this.Data.AngleBeta = value; }
		}

		public double InsertPtX
		{
			get { return this.Data.InsertPtX; }
			set { this.Data.InsertPtX = value; }
		}

		public double InsertPtY
		{
			get { return this.Data.InsertPtY; }
			set { this.Data.InsertPtY = value; }
		}

		public double InsertPtZ
		{
			get { return this.Data.InsertPtZ; }
			set { this.Data.InsertPtZ = value; }
		}

		public double EccentricityBeginX
		{
			get { return this.Data.EccentricityBeginX; }
			set { this.Data.EccentricityBeginX = value; }
		}

		public double EccentricityBeginY
		{
			get { return this.Data.EccentricityBeginY; }
			set { this.Data.EccentricityBeginY = value; }
		}

		public double EccentricityBeginZ
		{
			get { return this.Data.EccentricityBeginZ; }
			set { this.Data.EccentricityBeginZ = value; }
		}

		public double Length
		{
			get { return this.Data.Length; }
			set { this.Data.Length = value; }
		}

		public double RotationRx
		{
			get { return this.Data.RotationRx; }
			set { this.Data.RotationRx = value; }
		}

		public bool MirrorZ
		{
			get { return this.Data.MirrorZ; }
			set { this.Data.MirrorZ = value; }
		}

		public bool MirrorY
		{
			get { return this.Data.MirrorY; }
			set { this.Data.MirrorY = value; }
		}

		public MemberRelatedTo LocRelatedTo
		{
			get { return this.Data.LocRelatedTo; }
			set { this.Data.LocRelatedTo = value; }
		}

		public int AddedMemberPlateIndex
		{
			get { return this.Data.AddedMemberPlateIndex; }
			set { this.Data.AddedMemberPlateIndex = value; }
		}

		public double AddedMemberLen1
		{
			get { return this.Data.AddedMemberLen1; }
			set { this.Data.AddedMemberLen1 = value; }
		}

		public double AddedMemberLen2
		{
			get { return this.Data.AddedMemberLen2; }
			set { this.Data.AddedMemberLen2 = value; }
		}

		/// <summary>
		/// Resolved lazily so that EvaluateValue runs only when a caller reads the member, not at
		/// construction.
		/// </summary>
		public IConnectedBeam LocMember
		{
			get
			{
				// A null result is not cached, so each read repeats the evaluation until a
				// non-null value comes back. Once one is held, later changes to Data.LocMember are
				// no longer seen here.
				if (this.cachedLocMember == null)
				{
					this.cachedLocMember = this.EvaluateValue<IConnectedBeam>(this.Data.LocMember);
				}

				return this.cachedLocMember;
			}
		}

		/// <summary>
		/// Uses the same lazy scheme as LocMember, resolving Data.LocPlate as an IConnectionPart.
		/// </summary>
		public IConnectionPart LocPlate
		{
			get
			{
				if (this.cachedLocPlate == null)
				{
					this.cachedLocPlate = this.EvaluateValue<IConnectionPart>(this.Data.LocPlate);
				}

				return this.cachedLocPlate;
			}
		}
		
		public ConnectionPartType LocType
		{
			get { return this.Data.LocType; }
			set { this.Data.LocType = value; }
		}

		public PositionCode LocLocation
		{
			get { return this.Data.LocLocation; }
			set { this.Data.LocLocation = value; }
		}

		public int PlateEdgeInx
		{
			get { return this.Data.PlateEdgeInx; }
			set { this.Data.PlateEdgeInx = value; }
		}

		public double LocXposition
		{
			get { return this.Data.LocXposition; }
			set { this.Data.LocXposition = value; }
		}

		public double LocYposition
		{
			get { return this.Data.LocYposition; }
			set { this.Data.LocYposition = value; }
		}

		public double LocPitch
		{
			get { return this.Data.LocPitch; }
			set { this.Data.LocPitch = value; }
		}

		public double LocRotation
		{
			get { return this.Data.LocRotation; }
			set { this.Data.LocRotation = value; }
		}

		public AddedMemberType AddedMemberType
		{
			get { return this.Data.AddedMemberType; }
			set { this.Data.AddedMemberType = value; }
		}

		/// <summary>
		/// Returns the wrapper made in the constructor, not a new wrapper over the current
		/// Data.Weld.
		/// </summary>
		public IWeldDataParam Weld
		{
			get { return this.weldDataParam; }
		}

		public Region CustomGeometry
		{
			get { return this.Data.CustomGeometry; }
			set { this.Data.CustomGeometry = value; }
		}

		public IEnumerable<double> CoordSystem
		{
			get { return this.Data.CoordSystem; }
			set { this.Data.CoordSystem = value; }
		}

		public DefineBy DefineBy
		{
			get { return this.Data.DefineBy; }
			set { this.Data.DefineBy = value; }
		}
		
		public PlacementDefinitionType PlacementDefinition
		{
			get { return this.Data.PlacementDefinition; }
			set { this.Data.PlacementDefinition = value; }
		}
		
		/// <summary>
		/// The direction vector is stored as three separate components; nothing here normalises it
		/// or checks that it is non-zero.
		/// </summary>
		public double DirVectX
		{
			get { return this.Data.DirVectX; }
			set { this.Data.DirVectX = value; }
		}
		
		public double DirVectY
		{
			get { return this.Data.DirVectY; }
			set { this.Data.DirVectY = value; }
		}
		
		public double DirVectZ
		{
			get { return this.Data.DirVectZ; }
			set { this.Data.DirVectZ = value; }
		}
		
		public double InsertPointOnRefLine
		{
			get { return this.Data.InsertPointOnRefLine; }
			set { this.Data.InsertPointOnRefLine = value; }
		}
		
		/// <summary>
		/// Together, the LCSY and LCSZ components hold two axis vectors of a local coordinate
		/// system. They are passed through unchanged, with no check that they are unit length or at
		/// right angles to each other.
		/// </summary>
		public double LCSYVectX
		{
			get { return this.Data.LCSYVectX; }
			set { this.Data.LCSYVectX = value; }
		}
		
		public double LCSYVectY
		{
			get { return this.Data.LCSYVectY; }
			set { this.Data.LCSYVectY = value; }
		}
		
		public double LCSYVectZ
		{
			get { return this.Data.LCSYVectZ; }
			set { this.Data.LCSYVectZ = value; }
		}
		
		public double LCSZVectX
		{
			get { return this.Data.LCSZVectX; }
			set { this.Data.LCSZVectX = value; }
		}
		
		public double LCSZVectY
		{
			get { return this.Data.LCSZVectY; }
			set { this.Data.LCSZVectY = value; }
		}
		
		public double LCSZVectZ
		{
			get { return this.Data.LCSZVectZ; }
			set { this.Data.LCSZVectZ = value; }
		}
	}
}
