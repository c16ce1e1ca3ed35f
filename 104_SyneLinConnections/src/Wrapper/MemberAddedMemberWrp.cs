/*
 * Exposes a MemberAddedMemberData record through properties so that scripts run by the connection
 * engine can read and change an added member's placement, orientation, lengths and location.
 * Nearly every property reads from and writes to the Data object passed to the base constructor,
 * so each change goes straight into that record. Three members work differently. The weld wrapper
 * is built once in the constructor. The location beam and the location plate are resolved through
 * EvaluateValue the first time they are read and then cached in fields.
 */
using SyneLin.Connections.Model;
using PrideZa.ConnectionBasicTypes;
using SyneLin.GeometricItems;
using System.Collections.Generic;
using Region = SyneLin.GeometricItems.Region;
using SyneLin.Connections.Data;

namespace SyneLin.Connections.Wrapper
{
	public class MemberAddedMemberWrp : ConnectionParamWrapper<MemberAddedMemberData>, IMemberAddedMemberParam, IAddedMemberParam
	{
		/// <summary>
		/// Holds the beam resolved from Data.LocMember by the LocMember getter. It stays null until
		/// the first read, and nothing here resets it, so a later change to Data.LocMember does not
		/// reach a value that is already cached.
		/// </summary>
		private IConnectedBeam _memberRef;
		/// <summary>
		/// Holds the part resolved from Data.LocPlate, cached the same way as _memberRef.
		/// </summary>
		private IConnectionPart _plateRef;
		/// <summary>
		/// Set only in the constructor, so it cannot change for the life of the wrapper.
		/// </summary>
		private readonly IWeldDataParam _weldRef;

		public MemberAddedMemberWrp(IConnectionScriptEngine engine, MemberAddedMemberData data) 
			: base(engine, data)
		{
			// If the data has no weld, no wrapper is made and Weld returns null, even if Data.Weld
			// is assigned later.
			if (data.Weld != null)
			{
				_weldRef = new WeldDataWrp(engine, data.Weld);
			}

			// Init is called last, after the weld wrapper has been assigned.
			this.Init();
		}

		public string OriginalModelId
		{
			get { return Data.OriginalModelId; }
			set { this.Data.OriginalModelId = value; }
		}
		public string CrossSectionType
		{
			get { return Data.CrossSectionType; }
			set { this.Data.CrossSectionType = value; }
		}
		public double AngleAlpha
		{
			get { return Data.AngleAlpha; }
			set { this.Data.AngleAlpha = value; }
		}
		public double AngleBeta
		{
			get { return Data.AngleBeta; }
			set { this.Data.AngleBeta = value; }
		}
		public double InsertPtX
		{
			get { return Data.InsertPtX; }
			set { this.Data.InsertPtX = value; }
		}
		public double InsertPtY
		{
			get { return Data.InsertPtY; }
			set { this.Data.InsertPtY = value; }
		}
		public double InsertPtZ
		{
			get { return Data.InsertPtZ; }
			set { this.Data.InsertPtZ = value; }
		}
		public double EccentricityBeginX
		{
			get { return Data.EccentricityBeginX; }
			set { this.Data.EccentricityBeginX = value; }
		}
		public double EccentricityBeginY
		{
			get { return Data.EccentricityBeginY; }
			set { this.Data.EccentricityBeginY = value; }
		}
		public double EccentricityBeginZ
		{
			get { return Data.EccentricityBeginZ; }
			set { this.Data.EccentricityBeginZ = value; }
		}
        public double Length
        {
            get { return Data.Length; }
            set { Data.Length = value; }
        }
		public double RotationRx
		{
			get { return Data.RotationRx; }
			set { this.Data.RotationRx = value; }
		}
		public bool MirrorZ
		{
			get { return Data.MirrorZ; }
			set { this.Data.MirrorZ = value; }
		}
		public bool MirrorY
		{
			get { return Data.MirrorY; }
			set { this.Data.MirrorY = value; }
		}
		public MemberRelatedTo LocRelatedTo
		{
			get { return Data.LocRelatedTo; }
			set { Data.LocRelatedTo = value; }
		}
		/// <summary>
		/// Stored as given, with no range check against any plate list here.
		/// </summary>
		public int AddedMemberPlateIndex
		{
			get { return Data.AddedMemberPlateIndex; }
			set { this.Data.AddedMemberPlateIndex = value; }
		}
		public double AddedMemberLen1
		{
			get { return Data.AddedMemberLen1; }
			set { this.Data.AddedMemberLen1 = value; }
		}
		public double AddedMemberLen2
		{
			get { return Data.AddedMemberLen2; }
			set { this.Data.AddedMemberLen2 = value; }
		}

		/// <summary>
		/// Resolves the beam on first access with the null-coalescing assignment. If EvaluateValue
		/// returns null, nothing is cached, so the next read evaluates again.
		/// </summary>
		public IConnectedBeam LocMember { get { return _memberRef ?? (_memberRef = this.EvaluateValue<IConnectedBeam>(Data.LocMember)); } }
		/// <summary>
		/// Resolves the plate on first access, with the same caching and the same repeat evaluation
		/// after a null result as LocMember.
		/// </summary>
		public IConnectionPart LocPlate { get { return _plateRef ?? (_plateRef = this.EvaluateValue<IConnectionPart>(Data.LocPlate)); } }
		public ConnectionPartType LocType
		{
			get { return Data.LocType; }
			set { this.Data.LocType = value; }
		}
		public PositionCode LocLocation
		{
			get { return Data.LocLocation; }
			set { this.Data.LocLocation = value; }
		}
		public int PlateEdgeInx
		{
			get { return Data.PlateEdgeInx; }
			set { this.Data.PlateEdgeInx = value; }
		}
		public double LocXposition
		{
			get { return Data.LocXposition; }
			set { this.Data.LocXposition = value; }
		}
		public double LocYposition
		{
			get { return Data.LocYposition; }
			set { this.Data.LocYposition = value; }
		}
		public double LocPitch
		{
			get { return Data.LocPitch; }
			set { this.Data.LocPitch = value; }
		}
		public double LocRotation
		{
			get { return Data.LocRotation; }
			set { this.Data.LocRotation = value; }
		}
		public AddedMemberType AddedMemberType
		{
			get { return Data.AddedMemberType; }
			set { this.Data.AddedMemberType = value; }
		}
		/// <summary>
		/// This property has no setter. It hands back the wrapper made in the constructor, or null
		/// when the data had no weld.
		/// </summary>
		public IWeldDataParam Weld
		{
			get { return _weldRef; }
		}
		public Region CustomGeometry
		{
			get { return Data.CustomGeometry; }
			set { this.Data.CustomGeometry = value; }
		}
		/// <summary>
		/// Passed straight to and from Data. No check on the count or content of the values is made
		/// here.
		/// </summary>
		public IEnumerable<double> CoordSystem
		{
			get { return Data.CoordSystem; }
			set { Data.CoordSystem = value; }
		}
		public DefineBy DefineBy
		{
			get { return Data.DefineBy; }
			set { this.Data.DefineBy = value; }
		}
		public PlacementDefinitionType PlacementDefinition
		{
			get { return Data.PlacementDefinition; }
			set { this.Data.PlacementDefinition = value; }
		}
		/// <summary>
		/// Direction components are stored one by one. Nothing here normalizes them or rejects a
		/// zero vector.
		/// </summary>
		public double DirVectX
		{
			get { return Data.DirVectX; }
			set { this.Data.DirVectX = value; }
		}
		public double DirVectY
		{
			get { return Data.DirVectY; }
			set { this.Data.DirVectY = value; }
		}
		public double DirVectZ
		{
			get { return Data.DirVectZ; }
			set { this.Data.DirVectZ = value; }
		}
		public double InsertPointOnRefLine
		{
			get { return Data.InsertPointOnRefLine; }
			set { this.Data.InsertPointOnRefLine = value; }
		}
		/// <summary>
		/// The local Y and Z axis components are stored one by one. Nothing here checks that they
		/// are unit length or perpendicular to each other.
		/// </summary>
		public double LCSYVectX
		{
			get { return Data.LCSYVectX; }
			set { this.Data.LCSYVectX = value; }
		}
		public double LCSYVectY
		{
			get { return Data.LCSYVectY; }
			set { this.Data.LCSYVectY = value; }
		}
		public double LCSYVectZ
		{
			get { return Data.LCSYVectZ; }
			set { this.Data.LCSYVectZ = value; }
		}
		public double LCSZVectX
		{
			get { return Data.LCSZVectX; }
			set { this.Data.LCSZVectX = value; }
		}
		public double LCSZVectY
		{
			get { return Data.LCSZVectY; }
			set { this.Data.LCSZVectY = value; }
		}
		public double LCSZVectZ
		{
			get { return Data.LCSZVectZ; }
			set { this.Data.LCSZVectZ = value; }
		}
		public int OperationId
		{
			get { return Data.OperationId; }
			set { this.Data.OperationId = value; }
		}
		public string Name
		{
			get { return Data.Name; }
			set { this.Data.Name = value; }
		}

        /// <summary>
        /// Is active status
        /// </summary>
        public bool IsActive { get { return Data.IsActive; } set { this.Data.IsActive = value; } }
    }
}
